// TEMPORARY placeholders; replaced by the real dialogs (issue 8)
using System.Windows.Forms;
namespace Ralmerio.WinCtlLib   // imported by 11 files; only these 3 types are unresolved, all in FormMain.4.cs (candidates: could also be missing IxviRa forms)
{
    public class FormAboutApplication : Form { public FormAboutApplication() { } }
    public class DlgRSARegisterInfo : Form { public DlgRSARegisterInfo(string product, string user, bool withKey) { } }
    public class DlgRSARegister : Form { public DlgRSARegister(string product) { } public string Registration { get { throw null; } } public string UserMail { get { throw null; } } }
}
