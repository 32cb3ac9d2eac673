// Stand-in for a type of the remote catalogue web service (PDTLibrary.PDTWS, a SOAP proxy in the
// original program): the kinds of file of the file archive, whose values are the Ids of the
// CMDENUFileType table.
namespace PDTLibrary.PDTWS
{
    public enum ENUFileType
    {
        News_PhotoGallery = 1,
        Facebook_PhotoGallery = 2,
        NewsVideo = 3,
        Room = 4,
        Video = 5
    }
}
