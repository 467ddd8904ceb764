/*
 * Loads named cursors embedded as assembly resources; every property read builds a new Cursor, so
 * nothing is cached or shared between callers.
 */
using System;
using System.Windows.Forms;

namespace Resource {
    public class Cursors {

        /// <summary>
        /// The Type argument supplies the namespace prefix, so typeof(Image) gives the manifest
        /// name Resource.Cursors.&lt;name&gt;, for example Resource.Cursors.Line.cur.
        /// </summary>
        private static Cursor GetCursor(string name) {

            return new Cursor(typeof(Image), "Cursors." + name);
        }

        public static Cursor Ellipse {

            get {

                return GetCursor("Ellipse.cur");
            }
        }
        public static Cursor Line {

            get {

                return GetCursor("Line.cur");
            }
        }
        public static Cursor Quadra {

            get {

                return GetCursor("Quadra.cur");
            }
        }
        public static Cursor String {

            get {

                return GetCursor("String.cur");
            }
        }
        public static Cursor Trapzoid {

            get {

                return GetCursor("Trapzoid.cur");
            }
        }
        public static Cursor Triangle {

            get {

                return GetCursor("Triangle.cur");
            }
        }
    }
}
