/*
 * Loads bitmaps embedded as assembly resources under the Images folder; each static property
 * passes a fixed file name to one helper, which builds a new Bitmap on every read without caching,
 * so two reads return two separate objects.
 */
using System.Drawing;

namespace Resource {
    public class Image {

        /// <summary>
        /// The Bitmap(Type, string) constructor prefixes the name with the type's namespace, so
        /// Channel.png resolves to the manifest resource Resource.Images.Channel.png; the Cursors
        /// class gets the same prefix through typeof(Image).
        /// </summary>
        private static Bitmap GetImage(string name) {

            return new Bitmap(typeof(Image), "Images." + name);
        }
        public static Bitmap ReservoirDam {

            get {

                return GetImage("ReservoirDam.png");
            }
        }
        public static Bitmap DelayDam {

            get {

                return GetImage("DelayDam.png");
            }
        }
        public static Bitmap Channel {

            get {

                return GetImage("Channel.png");
            }
        }
        public static Bitmap OBSWL {

            get {

                return GetImage("OBSWL.png");
            }
        }
        public static Bitmap REFOBSWL {

            get {

                return GetImage("REFOBSWL.png");
            }
        }
        public static Bitmap SmallBasin {

            get {

                return GetImage("SmallBasin.png");
            }
        }
        public static Bitmap InternalWeir {

            get {

                return GetImage("InternalWeir.png");
            }
        }
        public static Bitmap RegulatingPondage {

            get {

                return GetImage("RegulatingPondage.png");
            }
        }
        public static Bitmap ControlPoint {

            get {

                return GetImage("ControlPoint.png");
            }
        }
        public static Bitmap Demand {

            get {

                return GetImage("Demand.png");
            }
        }
    }
}
