/*
 * Holds a folder name and its parent name as strings.
 */
namespace DBX_to_PST
{
    public class FolderInfoClass
    {
        public string FolderName { get; set; }
        public string Parent { get; set; }
    }
}
