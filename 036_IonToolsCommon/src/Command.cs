using System;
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

    public virtual bool CanExecute(object parameter) => canExecute?.Invoke(parameter) ?? true;

    public async void Execute(object parameter)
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
