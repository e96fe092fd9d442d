/*
 * Event argument type that adds no data to System.EventArgs.
 */
using System;

namespace RM645HC
{
    public class ShowData_ChangeEventArgs : System.EventArgs { 
    
    }
}
