namespace PakTools
{
    // Holds the letters of the small removable disks (dongles) that a scan finds
    class dongleTools
    {
        public class dongleConstants
        {
            public static string[] dongleArray = new string[26];
        }
    }
}
