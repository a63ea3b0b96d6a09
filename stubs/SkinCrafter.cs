// Stand-in for DMSoft.SkinCrafter, a commercial skinning engine that is not rebuilt:
// it holds the properties the designer sets and skins nothing.
namespace DMSoft
{
    public class SkinCrafter
    {
        public string Company { get; set; }
        public string Email { get; set; }
        public bool InitializeDecoration { get; set; }
        public string LicenKey { get; set; }
        public string RegName { get; set; }
        public string SkinFile { get; set; }
    }
}
