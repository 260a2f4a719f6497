/*
 * Holds a count and an array of shapefile paths.
 */
namespace GeoUtil2._0
{
    class ShpFileList
    {
        public string[] file_path;
        public int shp_count;

        public ShpFileList()
        {
            file_path = new string[1];
            shp_count = 0;
        }

        /// <summary>
        /// Replaces the array with count null slots and discards earlier paths; SetShp(3) gives
        /// three null entries.
        /// </summary>
        public void SetShp(int count)
        {
            shp_count = count;
            file_path = new string[count];
        }
    }
}
