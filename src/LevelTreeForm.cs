/*
 * Builds a read-only tree of the loaded level from Program.MF's MegaHandler: every segment gets a
 * node, but only the current segment lists its rooms, and only the current room lists its objects.
 * AddRecord turns each record's public fields into child lines in MegaHandler.RecordFields order,
 * so they follow the ROM layout.
 */
using System.Reflection;
using System.Windows.Forms;

namespace MegamanGB
{
	/// <summary>
	/// Shows the loaded level as a tree: each segment with its header values, the current
	/// segment's rooms with theirs, and the current room's objects. Offsets are in hex.
	/// </summary>
	public class LevelTreeForm : Form
	{
		private TreeView Tree = new TreeView();

		public LevelTreeForm()
		{
			MainForm MF = Program.MF;
			MegaHandler Mega = MF.Mega;
			Text = MF.GetLocalizedString("Level") + " #" + (Mega.CurrentLevelNo + 1).ToString();
			Width = 360;
			Height = 480;
			Tree.Dock = DockStyle.Fill;
			Controls.Add(Tree);
			for (int s = 0; s < Mega.SegmentCount; s++)
			{
				TreeNode SegmentNode = AddRecord(Tree.Nodes, MF.GetLocalizedString("Segment") + " #" + (s + 1).ToString(), Mega.BaseData[s]);
				// Other segments keep only their header lines, and ExpandAll below runs for the
				// current segment alone.
				if (s != Mega.CurrentSegmentNo)
				{
					continue;
				}
				for (int r = 0; r < Mega.RoomCount; r++)
				{
					TreeNode RoomNode = AddRecord(SegmentNode.Nodes, MF.GetLocalizedString("Room") + " #" + (r + 1).ToString(), Mega.RoomData[r]);
					if (r != Mega.CurrentRoomNo)
					{
						continue;
					}
					for (int o = 0; o < Mega.ObjectCount; o++)
					{
						// Objects count from 0, unlike segments and rooms.
						AddRecord(RoomNode.Nodes, MF.GetLocalizedString("Object") + " #" + o.ToString(), Mega.ObjectData[o]);
					}
				}
				SegmentNode.ExpandAll();
			}
		}

		private TreeNode AddRecord(TreeNodeCollection Nodes, string Name, object Record)
		{
			TreeNode Node = Nodes.Add(Name);
			foreach (FieldInfo Field in MegaHandler.RecordFields(Record.GetType()))
			{
				object Value = Field.GetValue(Record);
				// A field whose name ends in "Offset" is unboxed as int, so such a field of any
				// other type throws here; 0x4300 prints as "0x4300".
				Node.Nodes.Add(Field.Name + ": " + (Field.Name.EndsWith("Offset") ? "0x" + ((int)Value).ToString("X4") : Value.ToString()));
			}
			return Node;
		}
	}
}
