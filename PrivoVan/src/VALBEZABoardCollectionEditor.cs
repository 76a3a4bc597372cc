using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PrivoVan
{
    [ComVisible(false)]
    public class VALBEZABoardCollectionEditor : CollectionEditor
        {
        CollectionForm collectionForm = null;
        Type[] types;
        int count = 0;
        public VALBEZABoardCollectionEditor(Type type)
            : base(type)
        {
            // Only these three board types are offered in the designer's add list, even though
            // discovery can create many more kinds.
            types = new Type[] { typeof(VALBEZA_I400Board), typeof(VALBEZA_M400Board), typeof(VALBEZA_E404Board) };
        }

        protected override Type[] CreateNewItemTypes()
        {
            return types;
        }

        public override object EditValue(ITypeDescriptorContext context,
            IServiceProvider provider, object value)
        {
            // Determine if a Collection Editor dialog is currently 
            // open (collectionForm is not null and 
            // the dialog's Visibility property is True 
            // [Visible]).
            if (collectionForm != null &&
                collectionForm.Visible == true)
            {
                // If so, create a new instance of the current collection 
                // editor for each call made to the EditValue method.
                // Without this you would get exceptions when attempting to 
                // edit more than one collection field at a time 
                // in the Designer Property Window.

                VALBEZABoardCollectionEditor collectionEditor =
                    new VALBEZABoardCollectionEditor(this.CollectionType);
                // A fresh editor is used because this instance's form is already open; reusing it
                // would mean sharing one dialog between two edits.
                return collectionEditor.EditValue(context, provider, value);
            }
            else
            {
                // Simply allow the inherited CollectionEditor to handle 
                // the EditValue method as it normally would.
                return base.EditValue(context, provider, value);
            }
        }
        // Return reference to active collectionForm
        protected override CollectionForm
            CreateCollectionForm()
        {
            // Store reference to active collectionForm.
            collectionForm = base.CreateCollectionForm();
            // Kept so EditValue can tell whether this editor's dialog is still visible.
            return collectionForm;
        }

        protected override object CreateInstance(Type ItemType)
        {
            // Create new "pieces".
            int address = count+1;
            // The cast throws if a type outside VALBEZABoard is ever added to the item types.
            VALBEZABoard item = (VALBEZABoard)base.CreateInstance(ItemType);

            return item;
        }

        protected override void DestroyInstance(object instance)
        {
            // The counter is only ever decremented here and is never raised, so it can go below
            // zero.
            count--;
            base.DestroyInstance(instance);
        }
    }


    public class TestString
    {
        public TestString()
        {
        }

        public string PassString(string testString)
        {
            // Returns the input with a fixed suffix; a null input gives just the suffix, because
            // string concatenation treats null as empty.
            return (testString + "_GOOD!");
        }
    }
}
