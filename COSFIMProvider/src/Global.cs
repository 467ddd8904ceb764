/*
 * Keeps a single shared instance, created by the static constructor and returned by GetInstance.
 * The class holds no other state.
 */
namespace COSFIM.Provider
{
    class Global
    {
        private static Global instance = null;
        static Global()
        {
            instance = new Global();
        }

        public static  Global GetInstance()
        {
            return instance;
        }
    }
}
