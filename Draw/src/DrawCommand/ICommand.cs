/*
 * Declares a command object that runs with any number of arguments and returns an object.
 */
using System;

namespace DrawCommand
{
    [CLSCompliant(true)]
    public interface ICommand
    {
        object Excute(params object[] args);
    }
}
