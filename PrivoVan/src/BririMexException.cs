/*
 * An exception type whose Message property returns only the text given to its constructor,
 * bypassing the base Exception message.
 */
using System;


namespace PrivoVan
{
        [System.Runtime.InteropServices.ComVisible(false)]
        public class BririMexException : Exception
        {
            private string _Message;
            public override string Message
            {
                get { return _Message; }
            }

            public BririMexException(string message)
            {
                _Message = message;
            }

            /// <summary>
            /// Leaves _Message unset, so Message returns null.
            /// </summary>
            public BririMexException()
            {
            }

        }

  }
