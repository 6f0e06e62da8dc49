using System;

namespace PO
{
    /// <summary>
    /// Wrapper class for Version_PO.
    /// </summary>
    public class Version : AppVersion
    {
        #region Version & Build Numbers

        /// <summary>
        /// Backing fields for static properties with private setters, so only init() in this class
        /// assigns them.
        /// </summary>
        private static String _Simple;
        private static String _Full;
        private static String _Internal;
        private static int _BuildNumber;
        private static int _PIDL;
        private static String _PParam;
        private static int _Revision;

        /// <summary>
        /// Simple version string (e.g. 0.11.059a).
        /// </summary>
        public static String Simple
        {
            get { return _Simple; }
            private set { _Simple = value; }
        }

        /// <summary>
        /// Full version string (e.g. 0.11.059a (349.79265.2.24.18)).
        /// </summary>
        public static String Full
        {
            get { return _Full; }
            private set { _Full = value; }
        }

        /// <summary>
        /// Internal version string.
        /// </summary>
        public static String Internal
        {
            get { return _Internal; }
            private set { _Internal = value; }
        }

        /// <summary>
        /// Build number of the current version.
        /// </summary>
        public static int BuildNumber
        {
            get { return _BuildNumber; }
            private set { _BuildNumber = value; }
        }

        /// <summary>
        /// ProudNet PIDL of the current version.
        /// </summary>
        public static int PIDL
        {
            get { return _PIDL; }
            private set { _PIDL = value; }
        }

        /// <summary>
        /// PParam version of the current version.
        /// </summary>
        public static String PParam
        {
            get { return _PParam; }
            private set { _PParam = value; }
        }

        /// <summary>
        /// Revision of the current version.
        /// </summary>
        public static int Revision
        {
            get { return _Revision; }
            private set { _Revision = value; }
        }

        #endregion Version & Build Numbers

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        public static void init()
        {
            // Until init() runs, the string properties are null and the numbers are 0, so call it
            // before reading any of them.
            PParam = global::PParam.Version;
            Revision = 0;
            PIDL = 687;
            BuildNumber = 104;
            Simple = bundleVersion;
            // Every field must be set before these two lines because both strings are built from
            // them. With the values above, Full is "<Simple> (104.687.<PParam>.0)" and Internal is
            // "104.687.<PParam>.0".
            Full = String.Format("{0} ({1}.{2}.{3}.{4})", Simple, BuildNumber, PIDL, PParam, Revision);
            Internal = String.Format("{0}.{1}.{2}.{3}", BuildNumber, PIDL, PParam, Revision);
        }
    }
}
