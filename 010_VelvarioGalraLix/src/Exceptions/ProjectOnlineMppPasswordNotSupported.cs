/*
 * Exception type that adds no message, data or constructor arguments of its own.
 */
using System;

namespace Velvario.GalraLix.src.Exceptions
{
    public class ProjectOnlineMppPasswordNotSupported : Exception
    {
        public ProjectOnlineMppPasswordNotSupported() : base()
        {
        }
    }
}
