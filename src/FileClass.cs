/*
 * Two property bags, each holding two strings, with no logic of their own.
 */
namespace DBX_to_PST
{
    class FileClass
    {
        public string SNo { get; set; }
        public string FileName { get; set; }
    }

    class FileNameClass
    {
        public string filename { get; set; }
        public string filepath { get; set; }
    }
}
