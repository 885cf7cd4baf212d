using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Ion.Tools.Common;

public class CommandEventArgs : EventArgs
{
    public CommandEventArgs(object parameter)
    {
        Parameter = parameter;
    }

    public object Parameter { get; }
}

/// <summary>
/// A command that announces each execution request.
/// </summary>
public interface ICommandRx : ICommand
{
    event EventHandler<CommandEventArgs> ExecuteRequested;
}

/// <summary>
/// A command over delegates. An exception thrown by an execution is handed to <see cref="ExecutionFailed"/>.
/// </summary>
public class Command : ICommandRx, IDisposable
{
    private readonly Func<object, Task> execute;
    private readonly Func<object, bool> canExecute;

    protected Command()
    {
    }

    private Command(Func<object, Task> execute, Func<object, bool> canExecute)
    {
        this.execute = execute;
        this.canExecute = canExecute;
    }

    /// <summary>
    /// Raised with the exception of any command whose execution failed.
    /// </summary>
    public static event EventHandler<Exception> ExecutionFailed;

    public event EventHandler CanExecuteChanged;

    public event EventHandler<CommandEventArgs> ExecuteRequested;

    public static Command Create(Action<object> execute = null, Func<object, bool> canExecute = null)
    {
        return new Command(execute == null ? null : parameter =>
        {
            execute(parameter);
            return Task.CompletedTask;
        }, canExecute);
    }

    public static Command CreateAsync(Func<object, Task> execute, Func<object, bool> canExecute = null)
    {
        return new Command(execute, canExecute);
    }

    /// <summary>
    /// Reads the commands of a text message, one a line, each "verb" or "verb?name=value&amp;name=value".
    /// Values are returned as sent: a sender escapes them (Uri.EscapeDataString) and the receiver unescapes.
    /// </summary>
    public static IEnumerable<(string Verb, NameValueCollection Arguments)> Parse(string text)
    {
        foreach (var line in (text ?? string.Empty).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
        {
            var separator = line.IndexOf('?');
            var verb = (separator < 0 ? line : line.Substring(0, separator)).Trim();
            if (verb.Length == 0)
            {
                continue;
            }

            var arguments = new NameValueCollection();
            if (separator >= 0)
            {
                foreach (var pair in line.Substring(separator + 1).Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var equals = pair.IndexOf('=');
                    arguments.Add(equals < 0 ? pair : pair.Substring(0, equals), equals < 0 ? string.Empty : pair.Substring(equals + 1));
                }
            }

            yield return (verb, arguments);
        }
    }

    /// <summary>
    /// Writes one command line as <see cref="Parse"/> reads it; each value is escaped with Uri.EscapeDataString.
    /// </summary>
    public static string Format(string verb, NameValueCollection arguments)
    {
        var pairs = arguments.AllKeys.SelectMany(key => arguments.GetValues(key).Select(value => $"{key}={Uri.EscapeDataString(value)}"));
        return arguments.Count == 0 ? verb : $"{verb}?{string.Join("&", pairs)}";
    }

    public virtual bool CanExecute(object parameter) => canExecute?.Invoke(parameter) ?? true;

    void ICommand.Execute(object parameter) => Execute(parameter);

    public async Task Execute(object parameter)
    {
        try
        {
            ExecuteRequested?.Invoke(this, new CommandEventArgs(parameter));

            if (execute != null)
            {
                await execute(parameter);
            }
        }
        catch (Exception ex)
        {
            ExecutionFailed?.Invoke(this, ex);
        }
    }

    public void RaiseCanExecuteChanged()
    {
        CanExecuteChanged?.Invoke(this, EventArgs.Empty);
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            CanExecuteChanged = null;
            ExecuteRequested = null;
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
