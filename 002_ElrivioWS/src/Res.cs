/*
 * Opens files embedded in the assembly under the "ElrivioWS.Resources." prefix. The Icons
 * constants give the id that follows that prefix, and the helpers turn the stream into an image or
 * an icon.
 */
#region Using

using System.Drawing;
using System.IO;
using System.Reflection;

#endregion
namespace ElrivioWS
{
    #region Helpers

    public class Res
    {
        #region Object implementation

        public class Icons
        {
            public class Buttons
            {
                public const string Cancel = @"Buttons.cancel.ico";
                public const string Ok = @"Buttons.ok.ico";
            }

            public const string Elrivio = @"elrivio.ico";

        }
        #endregion

        public static Stream GetStream(string id)
        {
            try
            {
                // Returns null when no resource has that name; exceptions are logged and also give
                // null.
                return Assembly.GetExecutingAssembly().GetManifestResourceStream(@"ElrivioWS.Resources." + id);
            }
            catch (System.Exception e)
            {
                App.Log(string.Format("Res.GetStream: {0}", id), e);
                return null;
            }
        }

        public static Image GetImage(string id)
        {
            return Image.FromStream(GetStream(id));
        }

        public static Icon CreateIcon(string id)
        {
            // Stream is disposed once the icon has been built.
            using (Stream s = GetStream(id))
                return new Icon(s);
        }
    }
    #endregion
}
