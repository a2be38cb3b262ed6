/*
 * Debug-break hook whose method body is empty, so calls do nothing.
 */
namespace SpringTwitter
{
    public static class Utils
    {
        public static void DebugBreak(string message = "")
        {
            
        }
    }
}
