/*
 * Converts survey text between forms. It reads latitude, longitude and height from comma-separated
 * GGA sentences, turns decimal degrees into '-'-separated D-M-S strings and back, and splits
 * name/value and code/comment lines into fields. Both DegreeToDMS overloads first read the seconds
 * precision through getRegistrycharcount and store it in chart_type, so the setting stays on the
 * instance for later calls.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace GeoUtil2._0
{
    class ParseData
    {
        /// <summary>
        /// Decimals printed for seconds: 3 unless the registry CharType value replaces it.
        /// </summary>
        public int chart_type = 3;
        //$GPGGA,024830.800,3737.3992,N,12708.5087,E,1,08,0.9,15.754,M,,,,0000*65
        //$GPGGA,024812.800,3737.3992,N,12708.5086,E,1,08,0.9,14.886,M,,,,0000*62

        public void ParseGGA(string strInput, out double dLat, out double dLon, out double dH)
        {
            char[] delimiter = { ',' };
            string[] strRecord = strInput.Split(delimiter);
            int cnt = 0;
            dLat = 0.0;
            dLon = 0.0;
            dH = 0.0;

            foreach (string record in strRecord)
            {
                // Fields count from 0, so 2 is latitude as ddmm.mmmm, 4 is longitude as
                // dddmm.mmmm, 9 the altitude and 11 the geoid separation. Values of two characters
                // or fewer are skipped and leave 0.0, and a malformed number throws out of the
                // method.
                switch (cnt)
                {
                    case 2:
                        if (record.Length > 2)
                        {
                            // From the sample above, 3737.3992 gives 37 + 37.3992 / 60 = 37.62332
                            // degrees.
                            dLat = Convert.ToDouble(record.Substring(0, 2));
                            dLat = dLat + (Convert.ToDouble(record.Substring(2)) / 60.0);
                        }
                        break;
                    case 4:
                        if (record.Length > 2)
                        {
                            // Longitude has three degree digits: 12708.5087 gives 127 + 8.5087 /
                            // 60 ≈ 127.141812.
                            dLon = Convert.ToDouble(record.Substring(0, 3));
                            dLon = dLon + (Convert.ToDouble(record.Substring(3)) / 60.0);
                        }
                        break;
                    case 9:
                        if (record.Length > 2)
                        {
                            dH = Convert.ToDouble(record);
                        }
                        break;
                    case 11:
                        if (record.Length > 2)
                        {
                            // 지오이드 보정 적용했음
                            dH = dH + Convert.ToDouble(record);
                        }
                        // Parsing ends at field 11 either way; an empty field, as in the sample,
                        // leaves the height at 15.754.
                        return;
                }
                cnt = cnt + 1;
            }
        }

        /// <summary>
        /// Gives the CharType value as text, or null whenever the key or value is absent or reading
        /// it throws, since every exception is swallowed.
        /// </summary>
        public string getRegistrycharcount()
        {
            string charstr = null;
            try
            {
                RegistryKey regKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\GeoUtil2\CharType\", RegistryKeyPermissionCheck.ReadSubTree);
                if (regKey != null && regKey.ValueCount > 0)
                {
                    charstr = regKey.GetValue("CharType").ToString();
                }
                regKey.Close();
            }
            catch
            {

            }
            return charstr;
        }

        // 좌표 계산
        public string DegreeToDMS(double degree)
        {
            double sec;
            int deg, min;
            try
            {

                // A non-numeric registry value makes Convert.ToInt32 throw, which is swallowed and
                // keeps the previous chart_type.
                string type = getRegistrycharcount();
                if (type != null)
                {
                    chart_type = Convert.ToInt32(type);
                }
            }
            catch (System.Exception)
            {
            }

            // Each width equals the number's own digit count, so nothing is zero-padded: if the
            // split gives 37, 5 and 23.952 with chart_type 3, the text is 37-5-23.952.
            GeoLibrary.DegreeToDMS(degree, out deg, out min, out sec);

            // 값이 너무 크면 자릿수도 커짐
            return string.Format("{0:D" + deg.ToString().Length + "}", deg) + "-" + string.Format("{0:D" + min.ToString().Length + "}", min) + "-" + string.Format("{0:F" + chart_type + "}", Convert.ToDouble(sec));
        }
        // 좌표 계산
        public string DegreeToDMS(double degree, int type)
        {
            double sec;
            int deg, min;
            // Unlike the overload above, degrees are padded to two digits for type 1 and three for
            // any other type, and minutes to two, so 7, 5 and 9.5 give 07-05-9.500 or 007-05-9.500
            // with three decimals.
            GeoLibrary.DegreeToDMS(degree, out deg, out min, out sec);

            try
            {

                string charstr = getRegistrycharcount();
                if (charstr != null)
                {
                    chart_type = Convert.ToInt32(charstr);
                }
            }
            catch (System.Exception)
            {
            }
            // type - 1 : 위도 type - 0 : 경도
            if (type == 1)
                return string.Format("{0:D2}", Convert.ToInt32(deg)) + "-" + string.Format("{0:D2}", Convert.ToInt32(min)) + "-" + string.Format("{0:F" + chart_type + "}", Convert.ToDouble(sec));
            else
                return string.Format("{0:D3}", Convert.ToInt32(deg)) + "-" + string.Format("{0:D2}", Convert.ToInt32(min)) + "-" + string.Format("{0:F" + chart_type + "}", Convert.ToDouble(sec));

        }

        // 좌표 계산
        public double DMSToDegree(string DMS)
        {
            //값은 - 으로 구분되어 옴
            double result = 0;
            // Each part adds its share: 37-37-23.952 gives 37 + 37 / 60 + 23.952 / 3600 ≈
            // 37.62332, and parts after the third are never read.
            char[] delimiter = { '-' };
            string[] strRecord = DMS.Split(delimiter);
            int cnt = 0;
            foreach (string record in strRecord)
            {
                // A part that fails to convert is skipped without advancing cnt, so the next part
                // fills the same slot: 37-x-30 reads 30 as minutes and gives 37.5, and an empty
                // string gives 0.
                try
                {
                    switch (cnt)
                    {
                        case 0:
                            // 도
                            result = Convert.ToDouble(record);
                            break;
                        case 1:
                            // 분
                            result += Convert.ToDouble(record) / 60.0;
                            break;
                        case 2:
                            // 초
                            result += Convert.ToDouble(record) / 3600.0;
                            break;
                    }
                    if (cnt == 2)
                        break;
                    cnt++;
                }
                catch (System.Exception)
                {

                }
            }


            return result;
        }

        /// <summary>
        /// Splits on both ',' and ':' and takes the first three fields; missing fields leave -1,
        /// and a non-numeric field throws.
        /// </summary>
        public void ParseCSV(string strRead, out string strName, out double param1, out double param2)
        {
            char[] delimiter = { ',', ':' };
            string[] strRecord = strRead.Split(delimiter);
            int cnt = 0;
            param1 = param2 = -1;
            strName = string.Empty;

            foreach (string record in strRecord)
            {
                switch (cnt)
                {
                    case 0:
                        strName = record;
                        break;
                    case 1:
                        param1 = Convert.ToDouble(record);
                        break;
                    case 2:
                        param2 = Convert.ToDouble(record);
                        break;
                }
                if (cnt == 2) return;
                cnt = cnt + 1;
            }
            return;
        }

        // 구분자 -> ',', ':'
        public void ParseCSV(string strRead, out string strName, out string param1, out string param2)
        {
            // Same layout as the numeric overload but keeps the text, so nothing throws and
            // missing fields stay empty; kml_in_option uses it to pull D-M-S strings back out of a
            // name,lat,lon,height,code line.
            char[] delimiter = { ',', ':' };
            string[] strRecord = strRead.Split(delimiter);
            int cnt = 0;
            param1 = param2 = "";
            strName = string.Empty;

            foreach (string record in strRecord)
            {
                switch (cnt)
                {
                    case 0:
                        strName = record;
                        break;
                    case 1:
                        param1 = record;
                        break;
                    case 2:
                        param2 = record;
                        break;
                }
                if (cnt == 2) return;
                cnt = cnt + 1;
            }
            return;
        }

        /// <summary>
        /// Field 0 is the code and field 1 the comment; anything after a second comma, including
        /// part of a comment that contains one, is dropped.
        /// </summary>
        public void ParseCode(string strInput, out string Code, out string Cmt)
        {
            char[] delimiter = { ',' };
            string[] strRecord = strInput.Split(delimiter);
            int cnt = 0;
            Code = "";
            Cmt = "";

            foreach (string record in strRecord)
            {
                switch (cnt)
                {
                    case 0:
                        Code = record;
                        break;
                    case 1:
                        Cmt = record;
                        break;
                }
                cnt++;
            }
        }
    }
}
