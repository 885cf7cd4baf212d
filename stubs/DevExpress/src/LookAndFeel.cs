// Stand-in for DevExpress.LookAndFeel and DevExpress.UserSkins (DevExpress WinForms): skins only style the
// controls, so choosing one records the name and changes nothing else.
namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

        public string SkinName { get; private set; } = "Default";

        public void SetSkinStyle(string skinName)
        {
            SkinName = skinName;
        }

        public void Assign(UserLookAndFeel source)
        {
            if (source != null)
            {
                SkinName = source.SkinName;
            }
        }
    }
}

namespace DevExpress.UserSkins
{
    public static class BonusSkins
    {
        public static void Register()
        {
        }
    }
}
