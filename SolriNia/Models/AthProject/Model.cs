using SolriNia.Models.AthProject.Implementations;
using SolriNia.Models.AthProject.Interfaces;

namespace SolriNia.Models.AthProject {
    /// <summary>
    /// Project side: Root node that represents a project
    /// </summary>
    public static class Model
    {
        /// <summary>
        /// Created once, when the class is first used; there is no setter, so the requester cannot
        /// be replaced through this class.
        /// </summary>
        static private IRequester _Requester = new RequesterImpl();

        /// <summary>
        /// Object creation can be controlled by using another Requester.
        /// The default uses DataItem objects for constructor parameters.
        /// </summary>
        public static IRequester Requester
        {
            get { return (_Requester); }
        }
    }
}
