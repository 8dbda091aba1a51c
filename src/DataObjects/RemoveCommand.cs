using System.Collections.ObjectModel;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects;

/// <summary>
/// Generic command class to remove items from collections.
/// 
/// Example of usage:
/// RemoveCommand<T> command = new RemoveCommand<T>(someCollectionT);
/// command.Execute(someCollectionTItem);
/// </summary>
/// <typeparam name="T">The type of collection being modified</typeparam>
public class RemoveCommand<T> : BasicCommand
{
    //private fields
    private readonly ObservableCollection<T> _context;

    /// <summary>
    /// The command can always execute. It removes from the collection passed in, not from a copy.
    /// </summary>
    public RemoveCommand( ObservableCollection<T> collection )
    {
        _context = collection;
        SetCanExecute( true );
    }

    /// <summary>
    /// Call to remove a single item from it's collection.
    /// </summary>
    /// <param name="parameter">A single parameter of the generic type you
    /// constructed this object with.</param>
    public override void Execute( object parameter )
    {
        // The cast throws if the parameter is not a T. Removing an item that is not in the
        // collection does nothing.
        var item = ( T )parameter;

        _context.Remove( item );
    }
}
