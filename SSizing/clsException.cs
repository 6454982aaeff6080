/*
 * Static hook that takes an exception; because its try block is empty, a call returns without
 * writing, rethrowing or recording anything.
 */
using System;

namespace SSizing
{
    class clsException
    {
        #region ExceptionHandling

        /// <summary>
        /// Exception handler hook
        /// </summary>
        /// <param name="ex"></param>
        public static void catchErr(Exception ex)
        {
            try
            {
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }
        #endregion
    }
}
