using System.Collections;
using System.Runtime.InteropServices;

namespace PrivoVan
{
    /// <summary>
    /// The boards of a loop, in the order they were added; edited in the designer by
    /// VALBEZABoardCollectionEditor.
    /// </summary>
    [ComVisible(false)]
    public class VALBEZABoardCollection : CollectionBase
    {
        public VALBEZABoard this[int index]
        {
            get { return (VALBEZABoard)List[index]; }
            set { List[index] = value; }
        }

        public int Add(VALBEZABoard board)
        {
            return List.Add(board);
        }

        public void AddRange(VALBEZABoard[] boards)
        {
            foreach (VALBEZABoard board in boards)
                List.Add(board);
        }

        public VALBEZABoard[] GetValues()
        {
            VALBEZABoard[] boards = new VALBEZABoard[Count];
            List.CopyTo(boards, 0);
            return boards;
        }
    }

    /// <summary>
    /// The boards of a G3 loop; edited in the designer by G3BoardCollectionEditor.
    /// </summary>
    [ComVisible(false)]
    public class G3BoardCollection : CollectionBase
    {
        public G3Board this[int index]
        {
            get { return (G3Board)List[index]; }
            set { List[index] = value; }
        }

        public int Add(G3Board board)
        {
            return List.Add(board);
        }
    }
}
