namespace OracleToMySQL.Properties {

    /*** The images of the login window (Resources.resx): blank placeholders, the art is not in the sources.***/
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("OracleToMySQL.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap contact_us {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("contact_us"))); }
        }

        internal static global::System.Drawing.Bitmap arrow_11 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("arrow_11"))); }
        }

        internal static global::System.Drawing.Bitmap connect2 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("connect2"))); }
        }

        internal static global::System.Drawing.Bitmap exit_44 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("exit_44"))); }
        }

        internal static global::System.Drawing.Bitmap help6 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("help6"))); }
        }
    }
}
