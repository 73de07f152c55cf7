/*
 * Declares StatusEventHandler, a delegate taking a sender and EventArgs.
 */
using System;

namespace ALRELIA.GP.Common
{
    public delegate void StatusEventHandler(object sender, EventArgs e);
}
