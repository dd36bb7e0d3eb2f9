using System.Windows.Forms;
using DalreLor;

namespace NetBase.VMs.General
{
    /// <summary>
    /// Hilfe zu einem Thema, wie der Hilfe-Knopf der Dialoge (CplForm): die Hilfedatei der
    /// Anwendung ("~") mit dem Thema als Stichwort.
    /// </summary>
    public class HelpAction
    {
        public HelpAction(string topic)
        {
            Topic = topic;
        }

        public string Topic { get; private set; }

        public void Execute()
        {
            string hlpFile = "";
            if (!string.IsNullOrEmpty(Topic) && Dlg.helpFind("~", ref hlpFile))
                Help.ShowHelp(null, hlpFile.Replace("<topic>", Topic), HelpNavigator.KeywordIndex, Topic);
        }
    }
}
