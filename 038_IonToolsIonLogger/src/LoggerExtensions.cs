using Serilog;

namespace Ion.Tools.IonLogger
{
    using System;

    /// <summary>
    /// Extension of Serilog logger
    /// Extensions to the Serilog logger class.
    /// </summary>
    public static class LoggerExtensions
    {
        /// <summary>
        /// Filter to by type and method name.
        /// </summary>
        /// <typeparam name="TSource">Type TSource.</typeparam>
        /// <param name="logger">ILogger.</param>
        /// <param name="memberName">string memberName.</param>
        /// <returns>Serilog ILogger.</returns>
        public static ILogger ForContextMember<TSource>(this ILogger logger, [System.Runtime.CompilerServices.CallerMemberName] string memberName = "")
        {
            // Replaces SourceContext with "type full name.member". For example, calling
            // ForContextMember<OrderService>() inside Save gives "<namespace>.OrderService.Save".
            return logger.ForContext("SourceContext", typeof(TSource).FullName + "." + memberName);
        }

        /// <summary>
        /// Filter to by type and method name.
        /// </summary>
        /// <param name="logger">ILogger.</param>
        /// <param name="type">Type.</param>
        /// <param name="memberName">Member name of caller.</param>
        /// <returns>Serilog ILogger.</returns>
        public static ILogger ForContextMember(this ILogger logger, Type type, [System.Runtime.CompilerServices.CallerMemberName] string memberName = "")
        {
            // A null type throws NullReferenceException when FullName is read. memberName is
            // filled in by the compiler unless passed explicitly.
            return logger.ForContext("SourceContext", type.FullName + "." + memberName);
        }
    }
}
