/*
 * A design-time collection editor for board collections that offers four board types as new items.
 * CreateCollectionForm records the form it builds, and EditValue checks that record: if the form
 * is already visible, a fresh editor handles the nested edit; otherwise the base editor runs as
 * usual. New items are created by the base editor and returned as G3Board.
 */
using System;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Windows.Forms;

namespace PrivoVan
{
    /// <summary>
    /// Class creates the G3 Boards editor
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class G3BoardCollectionEditor : CollectionEditor
    {
        private CollectionForm collectionForm;
        private Type[] types;
        private int count = 0;

        public G3BoardCollectionEditor(Type type) : base(type) 
        {
            // CreateNewItemTypes returns exactly these four types, so they are the only item types
            // the editor offers to add.
            types = new System.Type[] { typeof(G3_BBoard), typeof(G3_CBoard), typeof(G3_DBoard), typeof(G3_FBoard) };
        }

        //---------------------------------------------------------------

        protected override Type[] CreateNewItemTypes()
        {
            return types;
        }

        //---------------------------------------------------------------

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // A second edit while this editor's form is showing would otherwise reuse that visible
            // form, so a separate editor with its own form handles it.
            if (collectionForm != null && collectionForm.Visible)
            {
                G3BoardCollectionEditor dummyEditor = new G3BoardCollectionEditor(this.CollectionType);
                return dummyEditor.EditValue(context, provider, value);
            }
            else
            {
                return base.EditValue(context, provider, value);
            }
        }

        //---------------------------------------------------------------

        protected override CollectionForm CreateCollectionForm()
        {
            // Kept so EditValue can tell whether this editor's form is currently visible.
            collectionForm = base.CreateCollectionForm();

            return collectionForm;
        }

        //---------------------------------------------------------------

        protected override object CreateInstance(Type ItemType)
        {
            int dummyCount = count + 1;                          //increment the count
            // The cast requires every offered item type to derive from G3Board.
            G3Board newValue = (G3Board)base.CreateInstance(ItemType);   //create a new board instance;

            return newValue;                                    //return the new instance
        }

        //---------------------------------------------------------------

        protected override void DestroyInstance(object instance)
        {
            count--;
            base.DestroyInstance(instance);
        }
    }
}
