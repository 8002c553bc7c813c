/*
 * Maps each file type to the folder under a terminal's MQL4 directory that receives it. The
 * installer joins this folder with the Description file name to build the target path.
 */
namespace SelmeRex
{
    public static class FileTypeProperties
    {
        public static string fileTypeDirectory(FileType fileType)
        {
            switch(fileType)
            {
                case FileType.ClientDLL: 
                    {
                        return "Libraries";
                    }
                case FileType.ClientEx4: 
                  {
                      return "Experts";
                  }
                case FileType.ProviderDLL: 
                  {
                      return "Libraries";
                  }
                case FileType.ProviderEx4: 
                  {
                      return "Experts";
                  }
                case FileType.PluginEx4:
                  {
                      return "Indicators";
                  }
                case FileType.AutoUpdate:
                  {
                      return "Libraries";
                  }
                case FileType.htmlDLL:
                  {
                      return "Libraries";
                  }
                // Icons and any type without its own case land here, including the second HTML
                // library, though the installer replaces that library's path anyway.
                default : 
                  {
                      return "Images";
                  }
            }
        }
    }
}
