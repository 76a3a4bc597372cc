// Names the parts use for one class each, declared once for the whole assembly.
global using VALBEZAHardwareLink = Interpreter.PTCHardwareLink;
global using VALBEZABoardLink = Interpreter.PTCBoardLink;
global using VALBEZA_ReturnLink = Interpreter.PTC_ReturnLink;
global using VALBEZAData = Interpreter.PTCData;
global using NativeMethods = PrivoVan32.NativeMethods;
global using VALBEZAValueField = SolriVia.PTCValueField;
global using VALBEZABoardUI = SolriVia.PTCBoardUI;
global using PTCSystem = PrivoVan.VALBEZASystem;
global using SOLRENEXLib = PrivoVan.PSILib;
global using SOLRENEX_CONFIGURE = PrivoVan.VALBEZABoard.PSI_CONFIGURE;
global using PTCLoopInMessage = PrivoVan.VALBEZALoopInMessage;
