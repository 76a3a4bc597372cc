/*
 * Drives one hardware loop through the native G3_DLL library and exposes digital, analog and
 * serial reads and writes to the boards configured on it, plus two designer editors for hardware
 * collections. InitializeHardware must run first: it creates the loop, registers every board in
 * G3BoardCollection, gives each board a back-reference and then enables communications. Digital,
 * analog and serial reads and direct writes call the DLL at once under a lock on the loop object.
 * Serial writes go through a synchronized queue that a background thread drains between
 * startAcquisition and stopAcquisition. The two editors give each new item a uniqueID made from
 * its type name and a running count.
 */
namespace PrivoVan {
	using System;
	using System.Runtime.InteropServices;
	using System.Security.Permissions;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Collections;
	using System.Threading;
	using System.Text;

	/// <summary>
	/// Every wrapper method turns a non-success G3_Error into a Group3Exception, except the serial
	/// transmit thread, which reports the error instead so the thread keeps running.
	/// </summary>
	[ComVisible(false)]
	public class G3Loop: ControlHardware {

		// DLL library methods
		[DllImport("G3_DLL")]
		private static extern G3_Error CreateLC(int pci_lc_no);
		[DllImport("G3_DLL")]
		private static extern G3_Error EnableComms(int pci_lc_no);
		[DllImport("G3_DLL")]
		private static extern G3_Error DisableComms(int pci_lc_no);
		[DllImport("G3_DLL")]
		private static extern G3_Error ToggleDigital(int pci_lc_no, int di_add, int board_no, int channel);
		[DllImport("G3_DLL")]
		private static extern G3_Error SetDigital(int pci_lc_no, int di_add, int board_no, int channel, int val);
		[DllImport("G3_DLL")]
		private static extern G3_Error GetDigital(int pci_lc_no, int di_add, int board_no, int channel, out IntPtr val);
		[DllImport("G3_DLL")]
		private static extern G3_Error SetAnalog(int pci_lc_no, int di_add, int board_no, int channel, short val);
		[DllImport("G3_DLL")]
		private static extern G3_Error GetAnalog(int pci_lc_no, int di_add, int board_no, int channel, out IntPtr val);
		[DllImport("G3_DLL")]
		private static extern G3_Error AddBoard(int pci_lc_no, byte DI_addr, G3_Boards board_type, byte board_no);
		[DllImport("G3_DLL")]
		private static extern G3_Error AddSerialBoard(int pci_lc_no, byte DI_addr, byte board_no, byte port_no);
		[DllImport("G3_DLL")]
		private static extern G3_Error SerialTransmit(int pci_lc_no, int di_add, int board_no, int port_no, StringBuilder message, int length);
		[DllImport("G3_DLL")]
		private static extern G3_Error SerialReceive(int pci_lc_no, int di_add, int board_no, int port_no, [MarshalAs(UnmanagedType.LPArray)]byte[] message, out IntPtr length);

		[Category("G3Boards")]
		[Editor(typeof(G3BoardCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
		public G3BoardCollection G3BoardCollection {
			get {
				return this._G3BoardCollection;
			}
		}
		/// <summary>
		/// Filled by the designer through the collection editor; the G3BoardCollection property is
		/// read-only, so the collection object itself is never replaced.
		/// </summary>
		protected G3BoardCollection _G3BoardCollection;

		public int pci_lc_no {
			get {
				return this._pci_lc_no;
			}
			set {
				this._pci_lc_no = value;
			}
		}
		/// <summary>
		/// Loop number passed as the first argument to every G3_DLL call; set it before
		/// InitializeHardware, because CreateLC uses it.
		/// </summary>
		private int _pci_lc_no;

		// thread variables for sending serial commands to F serial board

		private Queue unsynchronized;
		/// <summary>
		/// Synchronized wrapper over the unsynchronized queue; setSerial enqueues from any thread
		/// and processFBoardMessages dequeues, so all access must go through this wrapper.
		/// </summary>
		private Queue serialTransmitQueue;
		private Thread serialTransmitThread;
		/// <summary>
		/// Set by InitializeHardware when any G3_FBoard is present; startAcquisition starts the
		/// transmit thread only if this or a thread from an earlier run exists, and clearing it
		/// ends the thread's loop.
		/// </summary>
		private bool transmitSerial = false;

		public G3Loop():base(0) {
			this._G3BoardCollection = new G3BoardCollection();
			this.unsynchronized = new Queue();
			this.serialTransmitQueue = Queue.Synchronized(this.unsynchronized);
		}//Constructor

		// ___________________________________________________________________________________________________________
		public override void InitializeHardware() {

			// Order matters: CreateLC before any board is added and EnableComms only after all
			// boards are registered. A failing status throws at once, so boards after the failing
			// one are neither added nor initialized.
			G3_Error status;

			status = CreateLC(this._pci_lc_no);
			if (status != G3_Error.g3e_success) {
				throw new Group3Exception(status);
			}

			// __________________________________________________________
			// G3_Board_Collection 
			for (int idx=0; idx< this._G3BoardCollection.Count;idx++) {
				// F boards are registered as serial boards with their port and switch on the
				// transmit thread; every other board is added by its boardType.
				if (this._G3BoardCollection[idx] is G3_FBoard) {
					status = AddSerialBoard(this._pci_lc_no,this._G3BoardCollection[idx].di_addr,this._G3BoardCollection[idx].board_no,((G3_FBoard)this._G3BoardCollection[idx]).port);
					this.transmitSerial = true;
				} else {
					status = AddBoard(this._pci_lc_no,this._G3BoardCollection[idx].di_addr,this._G3BoardCollection[idx].boardType,this._G3BoardCollection[idx].board_no);
				} 
				if (status != G3_Error.g3e_success) {
					throw new Group3Exception(status);
				}
				// Each board gets its back-reference before its own InitializeHardware, so the
				// board can call the loop's get and set methods during initialization.
				this._G3BoardCollection[idx].g3_loop = this;
				this._G3BoardCollection[idx].InitializeHardware();
			} 
			status = EnableComms(this.pci_lc_no);
			if (status != G3_Error.g3e_success) {
				throw new Group3Exception(status);
			} 
		} 

		// ___________________________________________________________________________________________________________
		public override void shutdownHardware() {
			G3_Error status;

			status = DisableComms(this.pci_lc_no);
			if (status != G3_Error.g3e_success) {
				throw new Group3Exception(status);
			}
		} 

		// ___________________________________________________________________________________________________________
		public override void startAcquisition() {
			// Boards are started before the transmit thread, so any board that queues serial
			// messages while starting has them sent once the thread runs.
			for (int idx=0; idx< this._G3BoardCollection.Count;idx++) {
				this._G3BoardCollection[idx].startAcquisition();
			}
			// The null check lets a restart after stopAcquisition, which cleared transmitSerial,
			// start a new transmit thread.
			if (this.transmitSerial || this.serialTransmitThread != null) {
				this.transmitSerial = true;
				// Create and start transmit serial port thread
				this.serialTransmitThread = new Thread(new ThreadStart(processFBoardMessages));
				this.serialTransmitThread.Start();
			}
		}
		
		// ___________________________________________________________________________________________________________
		public override void stopAcquisition() {
			for (int idx=0; idx< this._G3BoardCollection.Count;idx++) {
				this._G3BoardCollection[idx].stopAcquisition();
			}
			// Clears the flag that processFBoardMessages loops on, then aborts the thread.
			if (this.transmitSerial) {
				this.transmitSerial = false;
				this.serialTransmitThread.Abort();
			}
		}

		public override void assignChannels() {
			for (int idx=0; idx < this._G3BoardCollection.Count; idx++) {
				this._G3BoardCollection[idx].assignChannels();
			}
		}

		/// <summary>
		/// Toggles communication on the loop without re-running board setup; a non-success status
		/// throws.
		/// </summary>
		public void enableComms() {
			G3_Error status;

			status = EnableComms(this.pci_lc_no);
			if (status != G3_Error.g3e_success) {
				throw new Group3Exception(status);
			} 
		}

		public void disableComms() {
			G3_Error status;

			status = DisableComms(this.pci_lc_no);
			if (status != G3_Error.g3e_success) {
				throw new Group3Exception(status);
			} 
		}

		// ___________________________________________________________________________________________________________
		public override bool setValue(int wire, DataType data) {
			return true;
		}//setValue

		// ___________________________________________________________________________________________________________
		public DataType getSerial(int board_no, int di_add, int port_no) {
			// A successful receive of zero bytes returns null instead of an empty StringData, so
			// callers must check for null. For example, 5 bytes received decodes serialData[0..4]
			// as ASCII into a 5-character string.
			G3_Error status;
			IntPtr bytesReceived;
			// The receive buffer holds at most 29 bytes. Only the bytesReceived bytes are decoded.
			byte[] serialData = new byte[29];
			ASCIIEncoding encoding;
			string returnedString;
			// Locking on this serializes native calls from the get and set methods and the
			// transmit thread.
			lock(this) {
				bytesReceived = new IntPtr(0);
				status = SerialReceive(this._pci_lc_no, di_add, board_no, port_no, serialData, out bytesReceived);
				if (status != G3_Error.g3e_success) {
					throw new Group3Exception(status);
				} else {
					if (bytesReceived.ToInt32() > 0) {
						encoding = new ASCIIEncoding();
						returnedString = encoding.GetString(serialData, 0, bytesReceived.ToInt32());
						return new StringData(returnedString);
					} else {
						return null;
					}
				}
			} 
		}

		/// <summary>
		/// Any non-zero value from the DLL counts as on: 0 gives DigitalData(false), while 1 or 255
		/// gives DigitalData(true).
		/// </summary>
		public DataType getDigital(int board_no, int di_add, int channel) {
			G3_Error status;
			IntPtr val;
			lock(this) {
				val = new IntPtr(0);
				status = GetDigital(this._pci_lc_no,di_add,board_no,channel,out val);
				if (status != G3_Error.g3e_success) {
					throw new Group3Exception(status);	    
				} else {
					if (val.ToInt32() == 0) {
						return new DigitalData(false);
					} else {
						return new DigitalData(true);
					}
				}
			}
		}

		/// <summary>
		/// The raw value from the DLL is passed unscaled to AnalogData as an int.
		/// </summary>
		public DataType getAnalog(int board_no, int di_add, int channel) {
			G3_Error status;
			IntPtr val;
			lock(this) {
				val = new IntPtr(0);
				status = GetAnalog(this._pci_lc_no,di_add,board_no,channel,out val);
				if (status != G3_Error.g3e_success) {
					throw new Group3Exception(status);
				} else {
					return new AnalogData(val.ToInt32());
				}
			}
		}

		/// <summary>
		/// Does not call the DLL; the message waits in the queue until the transmit thread sends
		/// it, so it is only sent while acquisition is running.
		/// </summary>
		public void setSerial(G3_FBoardMessage message) {
				this.serialTransmitQueue.Enqueue(message);
		}

		/// <summary>
		/// Polls every 10 ms and sends at most one queued message per pass, so a burst of messages
		/// drains at about one per 10 ms. Only the native call is locked, which keeps reads and
		/// direct writes from other threads from overlapping a transmit.
		/// </summary>
		private void processFBoardMessages() {
			G3_Error status = G3_Error.g3e_success;
			while(this.transmitSerial) {
				if (this.serialTransmitQueue.Count > 0) {
					status = G3_Error.g3e_success;
					G3_FBoardMessage message = (G3_FBoardMessage)this.serialTransmitQueue.Dequeue();
					lock(this) {
						status = SerialTransmit(this._pci_lc_no,message.di_add,message.board_no,message.port_no,message.message,message.message.Length); 
					}
					if (status != G3_Error.g3e_success) {
						// The error is reported instead of thrown so the loop keeps running and
						// later messages still get sent.
						valbezaForm.processException(new Group3Exception(status),false);
					}
				}
				Thread.Sleep(10);
			}
		}

		/// <summary>
		/// The bool is sent to the DLL as 1 for true and 0 for false.
		/// </summary>
		public void setDigital(G3_Boards boardType, int di_add, int board_no, int channel, bool val) {
			G3_Error status;
			lock(this) {
				if (val) {
					status = SetDigital(this._pci_lc_no,di_add,board_no,channel,1);
				} else {
					status = SetDigital(this._pci_lc_no,di_add,board_no,channel,0);
				}
				if (status != G3_Error.g3e_success) {
					throw new Group3Exception(status);
				}
			}
		}

		/// <summary>
		/// The short value is passed to the DLL unchanged; a non-success status throws inside the
		/// lock, and the lock is released as the exception leaves.
		/// </summary>
		public void setAnalog(G3_Boards boardType, int di_add, int board_no, int channel, short val) {
			G3_Error status;
			lock(this) {
				status = SetAnalog(this._pci_lc_no,di_add,board_no,channel,val); 
				if (status != G3_Error.g3e_success) {
					throw new Group3Exception(status);
				}
			} 
		}
	} //G3Loop
	//___________________________________________________________________________________________________________
	[ComVisible(false)]
	public class ControlHardwareCollectionEditor: CollectionEditor {
		/// <summary>
		/// Holds the last form created, so EditValue can tell whether an edit is already open.
		/// </summary>
		protected CollectionForm collectionForm;
		protected Type[] types;
		/// <summary>
		/// Rises on each CreateInstance and falls on each DestroyInstance; it feeds the uniqueID
		/// suffix.
		/// </summary>
		protected int count = 0;

		public ControlHardwareCollectionEditor(Type type): base(type) {
			// These are the only types offered when adding a control hardware item.
			this.types = new System.Type[]{ typeof(G3Loop),typeof(VALBEZALoop8Bit),typeof(VALBEZALoop9Bit),typeof(VirtualPowerSupply),typeof(MotorSimulator), typeof(EthernetSocket), typeof(RS232SerialPort), typeof(USBPort) };
		}//Constructor

		protected override Type[] CreateNewItemTypes() {
			return this.types;
		}

		// The edit value that is passed in is the ****old**** instance of the collection
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			// While this editor's form is open, a nested edit gets a fresh editor with its own
			// form and count.
			if (collectionForm != null && collectionForm.Visible) {
				// Don't allow recursive editing
				ControlHardwareCollectionEditor newEditor = new ControlHardwareCollectionEditor(CollectionType);
				return newEditor.EditValue(context, provider, value);
			} else {
				return base.EditValue (context, provider, value);
			}
		} //EditValue


		protected override CollectionForm CreateCollectionForm() {  
			collectionForm = base.CreateCollectionForm();
			return collectionForm;
		}
  
		protected override object CreateInstance(Type ItemType) {
			// Example: with count at 1, creating a G3Loop makes count 2 and sets uniqueID to
			// "G3Loop2".
			count++;
			Hardware hardware = (Hardware)base.CreateInstance(ItemType);
			hardware.uniqueID = hardware.GetType().Name + count;
			return hardware;
		}
		protected override void DestroyInstance(Object instance) {
			count--;
			base.DestroyInstance(instance);
		}

	}//ControlHardwareCollectionEditor
	//___________________________________________________________________________________________________________
	[ComVisible(false)]
	public class PhysicalHardwareCollectionEditor: CollectionEditor {
		protected CollectionForm collectionForm;
		protected Type[] types;
		protected int count = 0;

		public PhysicalHardwareCollectionEditor(Type type): base(type) {
			// These are the only types offered when adding a physical hardware item.
			this.types = new System.Type[]{ typeof(Keithley2000DMM), typeof(Motor), typeof(CNMC_PWS) };
		}//Constructor

		protected override Type[] CreateNewItemTypes() {
			return this.types;
		} //CreateNewItemTypes()

		// The edit value that is passed in is the ****old**** instance of the collection
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			// While this editor's form is open, a nested edit gets a fresh editor with its own
			// form and count.
			if (collectionForm != null && collectionForm.Visible) {
				// Don't allow recursive editing
				PhysicalHardwareCollectionEditor newEditor = new PhysicalHardwareCollectionEditor(CollectionType);
				return newEditor.EditValue(context, provider, value);
			} else {
				return base.EditValue (context, provider, value);
			}
		} //EditValue

		protected override CollectionForm CreateCollectionForm() {  
			collectionForm = base.CreateCollectionForm();
			return collectionForm;
		} //CreateCollectionForm()
  
		protected override object CreateInstance(Type ItemType) {
			// Example: with count at 0, creating a Motor makes count 1 and sets uniqueID to
			// "Motor1".
			count++;
			Hardware hardware = (Hardware)base.CreateInstance(ItemType);
			hardware.uniqueID = hardware.GetType().Name + count;
			return hardware;
		} //CreateInstance()

		protected override void DestroyInstance(Object instance) {
			// Lowering the count lets the next created item reuse the suffix of the one just
			// destroyed.
			count--;
			base.DestroyInstance(instance);
		} //DestroyInstance()
	}//PhysicalHardwareCollectionEditor()
}//namespace PrivoVan
