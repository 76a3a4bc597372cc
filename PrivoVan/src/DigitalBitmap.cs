/*
 * A Windows Forms control showing one button whose image follows a boolean value, and which can
 * send the inverse of that value to a command channel when clicked. Nothing is wired until
 * linkChannelEvents runs. At that point the control checks which of CommandChannel and
 * ReadbackChannel are set, hooks the button's Click and/or subscribes updateField to readback
 * updates, fills any missing images, and shows the On or Off image. With a readback channel, a
 * click shows a "Try" image until readback reports the new value. With only a command channel, the
 * value flips locally.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NationalInstruments.UI.WindowsForms;
using Boolean = System.Boolean;
using NationalInstruments.UI;
using NationalInstruments.Analysis;

namespace PrivoVan
{
    [ToolboxItem(true), System.Runtime.InteropServices.ComVisible(false)]
    public class DigitalBitmap : valbezaControlElement
    {
        private Button imageButton;

        /// <summary>
        /// Assigned through the designer properties below; the setters only store the reference, so
        /// linkChannelEvents must run after both are set for them to take effect.
        /// </summary>
        CommandChannel _commandChannel;
        ReadbackChannel _readbackChannel;

        /// <summary>
        /// Chosen by determineChannelState; imageButton_Click reads it to decide whether to flip
        /// the value locally and which image to show.
        /// </summary>
        ChannelsLinked channelLinkState;

        [Category("VALBEZA DigitalBitmap Appearance + Behavior")]
        public bool Value
        {
            // Setting this only stores the flag; the button image is unchanged until the next
            // updateField, click or linkChannelEvents.
            get { return digitalValue; }
            set { digitalValue = value; }
        }

        [Category("VALBEZA DigitalBitmap Appearance + Behavior")]
        public Color ButtonTextColor
        {
            get { return imageButton.ForeColor; }
            set { imageButton.ForeColor = value; }
        }

        [Category("VALBEZA DigitalBitmap Appearance + Behavior")]
        public Color ButtonBackColor
        {
            get { return imageButton.BackColor; }
            set { imageButton.BackColor = value; }
        }

        [Category("VALBEZA DigitalBitmap Appearance + Behavior")]
        public ContentAlignment ButtonTextAlign
        {
            get { return imageButton.TextAlign; }
            set { imageButton.TextAlign = value; }
        }

        [Category("VALBEZA DigitalBitmap Appearance + Behavior")]
        public Font ButtonTextFont
        {
            get { return imageButton.Font; }
            set { imageButton.Font = value; }
        }

        [Category("VALBEZA DigitalBitmap Appearance + Behavior")]
        public String ButtonText
        {
            get { return imageButton.Text; }
            set { imageButton.Text = value; }
        }

        [Category("VALBEZA DigitalBitmap Images")]
        public ContentAlignment ImageAlignment
        {
            get { return imageButton.ImageAlign; }
            set { imageButton.ImageAlign = value; }
        }

        [Category("VALBEZA DigitalBitmap Images")]
        public FlatStyle ImageFlatStyle
        {
            get { return imageButton.FlatStyle; }
            set { imageButton.FlatStyle = value; }
        }

        [Category("VALBEZA DigitalBitmap Images")]
        public Cursor ImageCursor
        {
            get { return imageButton.Cursor; }
            set { imageButton.Cursor = value; }
        }

        [Category("VALBEZA DigitalBitmap Images")]
        public Image OnImage
        {
            // Each image property maps to one slot of the images array; organizeImages may copy
            // into empty slots when channels are linked.
            get { return images[(int)ImageState.On]; }
            set { images[(int)ImageState.On] = value; }
        }

        [Category("VALBEZA DigitalBitmap Images")]
        public Image OffImage
        {
            get { return images[(int)ImageState.Off]; }
            set { images[(int)ImageState.Off] = value; }
        }

        [Category("VALBEZA DigitalBitmap Images")]
        public Image TryOnImage
        {
            get { return images[(int)ImageState.TryOn]; }
            set { images[(int)ImageState.TryOn] = value; }
        }

        [Category("VALBEZA DigitalBitmap Images")]
        public Image TryOffImage
        {
            get { return images[(int)ImageState.TryOff]; }
            set { images[(int)ImageState.TryOff] = value; }
        }

        [Category("VALBEZA Control Channel Linking")]
        public CommandChannel CommandChannel
        {
            get { return _commandChannel; }
            set { _commandChannel = value; }
        }

        [Category("VALBEZA Control Channel Linking")]
        public ReadbackChannel ReadbackChannel
        {
            get { return _readbackChannel; }
            set { _readbackChannel = value; }
        }

        [Browsable(false)]
        public override Channel channel
        {
            get
            {
                // A non-null result only signals that at least one channel is assigned; a new
                // instance is returned on each read.
                if (_commandChannel != null || _readbackChannel != null) return new Channel();
                else return null;
            }
        }

        [Browsable(false)]
        public override bool Readback
        {
            // Reports false even when a readback channel is linked.
            get { return false; }
        }

        /// <summary>
        /// Four slots indexed by casting ImageState; organizeImages counts On through Off and TryOn
        /// through TryOff as two ranges.
        /// </summary>
        private Image[] images = new Image[4];
        private Boolean digitalValue = false;
        /// <summary>
        /// Set true only by organizeImages, when at least one of the On/Off images exists; while
        /// false, no method changes the button image.
        /// </summary>
        private Boolean containsImages = false;

        private System.ComponentModel.IContainer components = null;

        public DigitalBitmap()
            : base()
        {
            InitializeComponent();
        }

        public override void valbezaInitializeControl()
        {
        }

        /// <summary>
        /// Subscribed to the readback channel's updateControls. data.data is unboxed to Boolean, so
        /// a non-boolean payload throws. An unchanged value returns early and leaves the current
        /// image in place.
        /// </summary>
        public override void updateField(DataType data)
        {
            if (digitalValue == (Boolean)data.data) return;

            digitalValue = (Boolean)data.data;

            if (containsImages)
            {
                if (digitalValue) changeImage(ImageState.On);
                else changeImage(ImageState.Off);
            }
        }

        private void imageButton_Click(object sender, EventArgs e)
        {
            // The handler is attached only in the two cases where _commandChannel is non-null, so
            // it is set here.
            _commandChannel.setValue((DataType)new DigitalData(!digitalValue));

            // With no readback to confirm the change, the local value is flipped at once;
            // otherwise it waits for updateField.
            if (channelLinkState == ChannelsLinked.onlyCommand)
                digitalValue = !digitalValue;

            if (containsImages)
            {
                ImageState imageState;

                if (channelLinkState == ChannelsLinked.onlyCommand)
                {
                    if (digitalValue) imageState = ImageState.On;
                    else imageState = ImageState.Off;
                }
                else
                {
                    // A pending image is shown: if the value is currently true, the click asks to
                    // turn it off, so TryOff is shown, and vice versa. updateField replaces it
                    // with On or Off once readback reports a different value.
                    if (digitalValue) imageState = ImageState.TryOff;
                    else imageState = ImageState.TryOn;
                }
                changeImage(imageState);
            }
        }

        private void determineChannelState()
        {
            // Each of the four combinations of set/unset channels gets its own link state; only
            // cases with a command channel make the button clickable and set canSendToChannel.
            if (_readbackChannel != null && _commandChannel != null)
            {
                channelLinkState = ChannelsLinked.both;

                imageButton.Click += new System.EventHandler(this.imageButton_Click);

                _readbackChannel.updateControls += updateField;
                _readbackChannel.connectedToControl = true;
                _commandChannel.connectedToControl = true;

                canSendToChannel = true;
            }
            else if (_readbackChannel == null && _commandChannel != null)
            {
                channelLinkState = ChannelsLinked.onlyCommand;

                imageButton.Click += new System.EventHandler(this.imageButton_Click);

                _commandChannel.connectedToControl = true;

                canSendToChannel = true;
            }
            else if (_readbackChannel != null && _commandChannel == null)
            {
                channelLinkState = ChannelsLinked.onlyReadback;

                _readbackChannel.updateControls += updateField;
                _readbackChannel.connectedToControl = true;
            }
            else
            {
                channelLinkState = ChannelsLinked.none;
            }

            // Runs after linking so the image set is complete before the current value is drawn.
            organizeImages();

            if (containsImages)
            {
                if (digitalValue) changeImage(ImageState.On);
                else changeImage(ImageState.Off);
            }
        }

        public override void linkChannelEvents()
        {
            determineChannelState();
            return;
        }

        private void changeImage(ImageState imageState)
        {
            // A null slot clears the button's image.
            imageButton.Image = images[(int)imageState];
        }

        /// <summary>
        /// Fills missing images so each state has one: a lone On or Off image is copied to the
        /// other, and missing Try images fall back to the matching On/Off image. For example, with
        /// only OffImage set, On becomes Off and both Try slots are empty, so TryOn = On and TryOff
        /// = Off; all four show the Off image.
        /// </summary>
        private void organizeImages()
        {
            Int32 imagesPopulated = 0;

            for (Int32 i = (Int32)ImageState.On; i <= (Int32)ImageState.Off; i++)
                if (images[i] != null)
                    imagesPopulated++;

            // Without any On/Off image the method stops here, so Try images alone are never shown
            // and containsImages stays false.
            if (imagesPopulated > 0) containsImages = true;
            else return;

            if (imagesPopulated == 1)
            {
                if (images[(Int32)ImageState.On] == null) images[(Int32)ImageState.On] = images[(Int32)ImageState.Off];
                else images[(Int32)ImageState.Off] = images[(Int32)ImageState.On];
            }

            imagesPopulated = 0;

            for (Int32 i = (Int32)ImageState.TryOn; i <= (Int32)ImageState.TryOff; i++)
                if (images[i] != null)
                    imagesPopulated++;

            if (imagesPopulated == 0)
            {
                images[(Int32)ImageState.TryOn] = images[(Int32)ImageState.On];
                images[(Int32)ImageState.TryOff] = images[(Int32)ImageState.Off];
            }
            else if (imagesPopulated == 1)
            {
                // With exactly one Try image, only the missing one is filled, from its own On/Off
                // counterpart.
                if (images[(Int32)ImageState.TryOn] != null) images[(Int32)ImageState.TryOff] = images[(Int32)ImageState.Off];
                else images[(Int32)ImageState.TryOn] = images[(Int32)ImageState.On];
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The button is anchored on all four sides, so it stretches with the control from its
        /// top-left corner.
        /// </summary>
        private void InitializeComponent()
        {
            this.imageButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // imageButton
            // 
            this.imageButton.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imageButton.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.imageButton.Location = new System.Drawing.Point(0, 0);
            this.imageButton.Name = "imageButton";
            this.imageButton.Size = new System.Drawing.Size(88, 31);
            this.imageButton.TabIndex = 0;
            this.imageButton.Text = "digitalBitmap";
            this.Controls.Add(this.imageButton);
            // 
            // DigitalBitmap
            // 
            this.Name = "DigitalBitmap";
            this.Size = new System.Drawing.Size(88, 32);
            this.ResumeLayout(false);

        }
    }
}
