namespace PrivoVan
{
    /// <summary>
    /// 
    /// This class contains a VALBEZA Board for use in observers, it is referenced by all VALBEZA Boards
    /// so when a new VALBEZA board container is made all the references point to the same place
    /// and also allows the containers reference to be changed and all the board references
    /// to auto update.
    /// 
    /// </summary>

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public class VALBEZABoardContainer
    {
        /// <summary>
        /// Boards keep a reference to this container rather than to the board itself, so assigning
        /// board here is seen by every holder at once.
        /// </summary>
        private VALBEZABoard _board;

        public VALBEZABoard board
        {
            get => _board;
            set => _board = value;
        }
    }
}
