/*
 * Event argument types that carry no data, with a changed-object variant derived from the general
 * one.
 */
namespace SolriNia.Interfaces
{
    public class DWGObjectEventArgs : System.EventArgs
    {
        public DWGObjectEventArgs() : base()
        {
        }
    }

    public class DWGObjectchangedEventArgs : DWGObjectEventArgs
    {
        public DWGObjectchangedEventArgs() : base()
        {
            
        }
    }
}
