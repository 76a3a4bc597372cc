using System.Runtime.InteropServices;

namespace PrivoVan
{
    /// <summary>
    /// Hands a loop or a board to an automation client (PSISystem.GetLoop, VALBEZALoop.GetBoard).
    /// The Get functions return null when the container holds another kind of element; type()
    /// tells which kind it holds.
    /// </summary>
    [Guid("b3c1a8e0-ac90-11db-abbd-0800200c9a66")]
    [ClassInterface(ClassInterfaceType.None)]
    public class PSIContainer : _PSIContainer
    {
        private PSIElement element;

        public PSIContainer(PSIElement element)
        {
            this.element = element;
        }

        public VALBEZALoop GetLoop()
        {
            return element as VALBEZALoop;
        }

        public VALBEZALoop8Bit GetLoop8Bit()
        {
            return element as VALBEZALoop8Bit;
        }

        public VALBEZABoard GetBoard()
        {
            return element as VALBEZABoard;
        }

        public VALBEZA_I400Board GetI400()
        {
            return element as VALBEZA_I400Board;
        }

        public string type()
        {
            return element.GetType().Name;
        }
    }
}
