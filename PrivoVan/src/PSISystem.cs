/*
 * Holds the system's loops, loaded from an XML file, and drives them as a group. GetLoop finds a
 * loop by name and wraps it in a PSIContainer. Start runs two passes, first hardware setup and
 * channel assignment for every loop, then acquisition. Stop stops and shuts down each loop. The
 * public methods report failure by returning false rather than throwing.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Xml;

namespace PrivoVan
{
    /// <summary>
    /// Summary description for PSISystem.
    /// </summary>
    [Guid("56ad55f0-ac90-11db-abbd-0800200c9a66")]
    [ClassInterface(ClassInterfaceType.None)]
    public class PSISystem : _PSISystem
    {
        /// <summary>
        /// Holds VALBEZALoop items; LoadXML clears it and then refills it.
        /// </summary>
        private ArrayList loops = new ArrayList();

        public PSISystem()
        {
           
        }
        /// <summary>
        /// Searches in order, so with duplicate names the first match wins. On a miss, container is
        /// left as it was.
        /// </summary>
        public bool GetLoop(string loopName, ref PSIContainer container)
        {
            for (int i = 0; i < loops.Count; i++)
            {
                VALBEZALoop loop = (VALBEZALoop)loops[i];
                if (loop.Name == loopName)
                {
                    container = new PSIContainer( loop);
                    return true;
                }
            }

            return false;
        }

        public bool LoadXMLSystem(string filepath)
        {
            XmlDocument curDoc = new XmlDocument();
            // A null resolver stops the parser from fetching external resources during Load.
            curDoc.XmlResolver = null;
            
            try
            {
                curDoc.Load(filepath);
            }
            catch (Exception)
            {
                return false;
            }

            // LoadXML clears the list before parsing. A failure partway through therefore leaves
            // only the loops parsed so far.
            try
            {
                LoadXML(curDoc.DocumentElement);
            }
            catch(Exception)
            {
                return false;
            }
            return true;
        }

         /// <summary>
         /// Skips the root's first child and hands each child of the second one to
         /// CreateLoopFromXML, one loop per node.
         /// </summary>
         private void LoadXML(XmlNode systemNode)
        {
            //first child is "..\..\..\Design Files\Schema\SystemDefinition\SystemDefinition.xsd"
            XmlNode schemaLoc = systemNode.FirstChild;

            //next is the container node
            XmlNode base_container = schemaLoc.NextSibling;

            //now get the iterator for the container node
            XmlNodeList cnt_iter = base_container.ChildNodes;


            //ok parse the nodes into loops! Make sure we clean out the old ones first...
            loops.Clear();
            for (int i = 0; i < cnt_iter.Count; i++)
            {
                VALBEZALoop newLoop = VALBEZALoop.CreateLoopFromXML(cnt_iter[i]);
                loops.Add(newLoop);
            }
        }

        public bool Stop()
        {
            //now stop and shutdown all we been closed or teminated
            try
            {
                // Each loop is stopped before it is shut down, and the loop before its Comms. Any
                // exception ends the whole sweep with false, and later loops are left untouched.
                for (int i = 0; i < loops.Count; i++)
                {
                    ((VALBEZALoop)loops[i]).stopAcquisition();
                    ((VALBEZALoop)loops[i]).Comms.stopAcquisition();

                    ((VALBEZALoop)loops[i]).shutdownHardware();
                    ((VALBEZALoop)loops[i]).Comms.shutdownHardware();
                }

            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public bool Start()
        {
            try
            {

                //NOTE: the pyramid drivers forces us to do various things in various order
                int i = 0;
                BririMexException ex;
                // The first pass prepares every loop and its Comms before any streaming starts. A
                // BririMexException is reported and the loop's remaining steps are skipped, but
                // the next loop still runs. Any other exception reaches the outer catch and
                // returns false.
                while (i < loops.Count)
                {
                    try
                    {
                        ((VALBEZALoop)loops[i]).InitializeHardware();
                        ((VALBEZALoop)loops[i]).assignChannels();
                        ((VALBEZALoop)loops[i]).Comms.InitializeHardware();
                        ((VALBEZALoop)loops[i]).Comms.assignChannels();
                    }
                    catch (BririMexException e)
                    {
                        ex = e;
                        valbezaForm.processException(ex, true);
                    }
                    i++;
                }

                //ok now start the streaming
                i = 0;
                // Streaming starts only after every loop has been through the setup pass above.
                while (i < loops.Count)
                {
                    try
                    {
                        ((VALBEZALoop)loops[i]).startAcquisition();
                        ((VALBEZALoop)loops[i]).Comms.startAcquisition();

                    }
                    catch (BririMexException e)
                    {
                        ex = e;
                        valbezaForm.processException(ex, true);
                    }
                    i++;
                }

            }
            catch (System.Exception)
            {
                return false;
            }
            return true;
        }


    }
}
