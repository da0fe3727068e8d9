/*
 * Models an EtherCAT slave as a node in a topology tree. InitialSlaveNodeTree walks each slave's
 * ports depth first and attaches the slave found behind each port as a child, looking it up by
 * position in the static slaveInfos list, so that list must be filled first. State and PortError
 * raise SlaveStateChange when a new value differs. X, Y and the sibling links are never set by
 * this class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Advantech.EtherCAT;

namespace Common_Motion_Utility.EtherCAT
{
    public class SlaveNode
    {
        /// <summary>
        /// Shared by all nodes. Children are looked up here by Position, and Find takes the first
        /// match if a position repeats.
        /// </summary>
        internal static List<SlaveInfo> slaveInfos = new List<SlaveInfo>();
        /// <summary>
        /// Incremented once per child built, so the root is not counted, and never reset here, so
        /// repeated builds accumulate.
        /// </summary>
        internal static int SlaveNodeCount = 0;

        private SlaveInfo m_Slave = new SlaveInfo();        
        private List<SlaveNode> m_ChildrenNode = new List<SlaveNode>();
        private byte m_State = 0;
        private ushort[] m_PortError = new ushort[4];

        public SlaveInfo Slave
        {
            get { return m_Slave; }
            set
            {
                m_Slave = value;
                // For example, SlaveName "Drive" with SlaveID 3 gives "Drive_ID[3]", replacing any
                // SlaveDesc set directly.
                SlaveDesc = value.SlaveName + "_ID[" + value.SlaveID + "]";
            }
        }
        public string SlaveDesc { get; set; }
        public SlaveNode ParentNode { get; set; }
        public SlaveNode PreviousSibling { get; set; }
        public SlaveNode NextSibling { get; set; }
        public List<SlaveNode> ChildrenNode
        {
            get { return m_ChildrenNode; }
            set { m_ChildrenNode = value; }
        }
        public SlaveNode FirstChild { get; set; }
        public SlaveNode LastChild { get; set; }
        public bool HasChildNodes { get; set; }
        public ConnectorDire DirectionFrom { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
        public delegate void SlaveStateChangeHandler(SlaveNode slaveNode);
        public event SlaveStateChangeHandler SlaveStateChange = (a) => { };
        public byte State 
        {
            get
            {
                return m_State;
            }
            set
            {
                if (m_State != value)
                {
                    m_State = value;
                    SlaveStateChange(this);
                }
                m_State = value;                                  
            }        
        }
        public ushort[] PortError 
        {
            get
            {
                return m_PortError;
            }
            set
            {
                // Compares element by element, so an array with equal contents raises nothing but
                // still replaces the stored reference.
                if (!m_PortError.SequenceEqual(value))
                {
                    m_PortError = value;                   
                    SlaveStateChange(this);
                }
                m_PortError = value;                
            }            
        }
        /// <summary>
        /// Equal when SlaveID, SlaveName, SlaveType and Position all match; otherwise falls back to
        /// reference equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            SlaveNode other = obj as SlaveNode;
            if (other != null &&
                this.Slave.SlaveID == other.Slave.SlaveID &&
                this.Slave.SlaveName == other.Slave.SlaveName &&
                this.Slave.SlaveType == other.Slave.SlaveType &&
                this.Slave.Position == other.Slave.Position)
            {
                return true;
            }
            return base.Equals(obj);
        }               
        internal static void InitialSlaveNodeTree(SlaveNode node)
        {
            // An exception ends only this node's loop, keeping children added so far. Each
            // recursive call has its own catch, so siblings still get built.
            try
            {
                // Zeros sized to the port count. Four ports match the default array and raise
                // nothing, while two ports differ in length and fire SlaveStateChange.
                node.PortError = new ushort[node.Slave.Ports.Length];
                for (int i = 0; i < node.Slave.Ports.Length; i++)
                {
                    // Walks only to higher positions, so it never returns to the parent. For
                    // example, a slave at position 2 follows a port pointing to 3 but not one
                    // pointing to 1.
                    if (node.Slave.Ports[i].LinkUp == false || node.Slave.Ports[i].NextSlave == 65535 || node.Slave.Ports[i].NextSlave <= node.Slave.Position)
                    {
                        continue;
                    }
                    node.HasChildNodes = true;
                    // DirectionFrom maps port index i to its PortDire name, then to the
                    // ConnectorDire member with the same name.
                    SlaveNode newNode = new SlaveNode()
                    {
                        Slave = slaveInfos.Find(m => m.Position == node.Slave.Ports[i].NextSlave),
                        ParentNode = node,
                        DirectionFrom = (ConnectorDire)Enum.Parse(typeof(ConnectorDire), Enum.GetName(typeof(PortDire), i))
                    };
                    SlaveNodeCount++;
                    node.ChildrenNode.Add(newNode);
                    // to next depth
                    SlaveNode.InitialSlaveNodeTree(newNode);
                }
            }
            catch (Exception ){ }
        }               
    }   
}
