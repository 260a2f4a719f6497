/* Stands in for CheckUpdate.dll, the client of the maker's update server that FileConvertAR's
 * Main asks whether an update is waiting (GeoUpdateCSharp/GeoUpdateAPI.cs). There is no update
 * server here: the answer is always "no update" (false), so no updater is started. */
int CheckUpdate(void)
{
    return 0;
}
