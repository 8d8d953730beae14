/*
 * Exception type deriving from ApplicationException, with nothing beyond a parameterless
 * constructor.
 */
using System;
using System.Windows.Forms;
using System.Resources;

namespace ProjGateway
{
    public class NewVersionFileException : System.ApplicationException
    {
        public NewVersionFileException()
        {
        }
    }
}
