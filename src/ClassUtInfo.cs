/*
 * Holds the display name that the About window's title and label use.
 */
namespace AdamOPCBrowser
{
    public static class ClassUtInfo
    {
        public const string UT_UTILITYNAME = "OPC Browser";
    }
}
