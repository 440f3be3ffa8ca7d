/*
 * Carries only a message, handed unchanged to the Exception base.
 */
using System;

namespace kyuyo
{
    internal class MakeBankTransferFile : Exception
    {
        public MakeBankTransferFile(string msg)
            : base(msg)
        { }
    }
}
