/*
 * Holds one media file entry: its ID, the ID of the record it belongs to, and its file name. The
 * reader passes an empty string for any that are absent.
 */
namespace SyteLin.DatabaseService.Job
{
    public class MediaFileRecord
    {
        public string ID { get; set; }
        public string RecordId { get; set; }
        public string FileName { get; set; }
        public MediaFileRecord(string id, string recordId, string filename)
        {
            ID = id;
            RecordId = recordId;
            FileName = filename;
        }
    }
}
