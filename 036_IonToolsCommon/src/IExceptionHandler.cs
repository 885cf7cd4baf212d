/*
 * A single method through which callers pass an exception to be handled.
 */
using System;

namespace Ion.Tools.Common;

public interface IExceptionHandler
{
    void Handle(Exception ex);
}
