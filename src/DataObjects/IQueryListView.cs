namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    /// <summary>
    /// This interface makes the querylist a simple UI.  All sorting and filtering is handled in 
    /// the ViewModel.  The form displays what it is given and passes sorts and filters back to the 
    /// view model
    /// </summary>
    public interface IQueryListView
    {
        
        /// <summary>
        /// The view only shows what this view model gives it and sends sorts and filters back to
        /// it.
        /// </summary>
        QueryViewModel ViewModel { get; set; }

    }
}
