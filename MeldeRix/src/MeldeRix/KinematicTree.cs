namespace MeldeRix
{
	using System;
	using System.Collections.Generic;
	using System.Xml.Serialization;

	/// <summary>
	/// Kinematic hierarchy
	/// </summary>
	public partial class KinematicTree : IDisposable
	{
		/// <summary>
		/// Information attached to stock component
		/// </summary>
		public class StockInfo
		{
			/// <summary>
			/// Stock geometry
			/// </summary>
			public Meshf Mesh;

		}

		/// <summary>
		/// Never reassigned after construction; the tree keeps this reference only, it does not own
		/// or dispose the provider.
		/// </summary>
		private DataProvider dataProvider;

		/// <summary>
		/// Mutable working collections. Every Add/Set method writes here first and then rebuilds
		/// the matching readOnly copy, so callers holding an old copy never see it change.
		/// </summary>
		private List<KinematicNode> itemMap;
		private Dictionary<LatheComponents, Meshf> fixtureMap;
		private Dictionary<LatheComponents, StockInfo> stockMap;
		private Dictionary<LatheComponents, Meshf> workpieceMap;
		private Dictionary<int, ToolWithMetaData> toolDictionary;

		/// <summary>
		/// Snapshots handed out by the public properties. Each Update call replaces the reference
		/// with a fresh copy instead of editing in place.
		/// </summary>
		private List<KinematicNode> readOnlyItemMap;
		private Dictionary<LatheComponents, Meshf> readOnlyFixtureMap;
		private Dictionary<LatheComponents, StockInfo> readOnlyStockMap;
		private Dictionary<LatheComponents, Meshf> readOnlyWorkpieceMap;
		private Dictionary<int, ToolWithMetaData> readOnlyToolDictionary;

		/// <summary>
		///  Returns the stock at a chuck
		/// </summary>
		/// <param name="chuckComp">The chuck component</param>
		/// <param name="stockComp">The stock at the chuck</param>
		internal static bool GetStockAtChuck(LatheComponents chuckComp, ref LatheComponents stockComp)
		{
			// Only the two chuck values map to a stock; any other component leaves stockComp
			// untouched and returns false, so callers must check the result before using it.
			switch (chuckComp)
			{
				case LatheComponents.LEFT_CHUCK:
					stockComp = LatheComponents.LEFT_STOCK;
					return true;
				case LatheComponents.RIGHT_CHUCK:
					stockComp = LatheComponents.RIGHT_STOCK;
					return true;
			}

			return false;
		}

		/// <summary>
		/// Construct a kinematic tree
		/// </summary>
		/// <param name="dataProvider">Provides the data</param>
		public KinematicTree(DataProvider dataProvider)
		{
			this.dataProvider = dataProvider;

			itemMap = new List<KinematicNode>();
			workpieceMap = new Dictionary<LatheComponents, Meshf>();
			toolDictionary = new Dictionary<int, ToolWithMetaData>();
			stockMap = new Dictionary<LatheComponents, StockInfo>();
			fixtureMap = new Dictionary<LatheComponents, Meshf>();

			// Build the snapshots at once so the properties and GetTool never return null on an
			// empty tree.
			UpdateReadOnlyItemMap();
			UpdateReadOnlyStockMap();
			UpdateReadOnlyWorkpieceMap();
			UpdateReadOnlyFixtureMap();
			UpdateReadOnlyToolDictionary();
		}

		/// <summary>
		/// Add a fixture for drawing
		/// </summary>
		/// <param name="type">Type of fixture</param>
		/// <param name="mesh">Mesh to draw</param>
		public void AddFixture(LatheComponents type, Meshf mesh)
		{
			KinematicNode item = new KinematicNode();
			item.comp = type;
			item.Id = Enum.GetName(typeof(LatheComponents), type);
			item.Mesh = mesh;
			item.comp = type;
			itemMap.Add(item);
			// Dictionary.Add throws on a duplicate key, so each fixture type can be added once
			// only; the node is already in itemMap by then, leaving the two out of step.
			fixtureMap.Add(type, mesh);

			// The snapshot must be rebuilt after every change, otherwise Fixtures keeps returning
			// the old copy.
			UpdateReadOnlyFixtureMap();
			UpdateReadOnlyItemMap();
		}

		/// <summary>
		/// Add a stock for drawing
		/// </summary>
		/// <param name="type">Type of stock</param>
		/// <param name="mesh">Mesh to draw</param>
		public void AddStock(LatheComponents type, Meshf mesh)
		{
			KinematicNode item = new KinematicNode();
			item.comp = type;
			item.Id = Enum.GetName(typeof(LatheComponents), type);
			item.Mesh = mesh;
			item.IsStock = true;
			itemMap.Add(item);

			StockInfo stockInfo = new StockInfo();
			stockInfo.Mesh = mesh;

			// Throws ArgumentException if this stock type was already added, after the node has
			// been appended to itemMap.
			stockMap.Add(type, stockInfo);

			UpdateReadOnlyStockMap();
			UpdateReadOnlyItemMap();
		}

		/// <summary>
		/// Add a Workpiece for drawing
		/// This should be source geometry of the Workpiece
		/// </summary>
		/// <param name="type">Type of Workpiece</param>
		/// <param name="mesh">Mesh to draw</param>
		public void AddWorkpiece(LatheComponents type, Meshf mesh)
		{
			KinematicNode item = new KinematicNode();
			item.comp = type;
			item.Id = Enum.GetName(typeof(LatheComponents), type);
			item.Mesh = mesh;
			item.IsWorkpiece = true;
			item.comp = type;
			itemMap.Add(item);
			// Same rule as for fixtures: a second workpiece of one type throws here.
			workpieceMap.Add(type, mesh);

			UpdateReadOnlyWorkpieceMap();
			UpdateReadOnlyItemMap();
		}

		/// <summary>
		/// Get the tool using original id
		/// </summary>
		/// <param name="id">Original tool id</param>
		/// <returns>Tool</returns>
		public ToolWithMetaData GetTool(int id)
		{
			ToolWithMetaData tool = null;

			// Reads the snapshot, which SetTool refreshes at once, so it holds the same entries as
			// toolDictionary.
			if (readOnlyToolDictionary.TryGetValue(id, out tool))
			{
				return tool;
			}

			return null;
		}

		/// <summary>
		/// Set the tool assigned to a tool id
		/// </summary>
		/// <param name="id">Original tool id</param>
		/// <param name="tool">Tool to be assigned</param>
		public void SetTool(int id, ToolWithMetaData tool)
		{
			// The indexer replaces an existing tool for this id rather than throwing. The replaced
			// tool is not disposed here and no longer reaches Dispose.
			toolDictionary[id] = tool;
			UpdateReadOnlyToolDictionary();
		}

		/// <summary>
		/// Returns the number of tools in the tool dictionary
		/// </summary>
		internal int GetToolCount()
		{
			// Counts the working dictionary; equal to Tools.Count because every change rebuilds
			// the snapshot.
			return toolDictionary.Count;
		}

		internal List<KinematicNode> Items { get { return readOnlyItemMap; } }

		/// <summary>
		/// Fixtures indexed by component
		/// </summary>
		public IDictionary<LatheComponents, Meshf> Fixtures { get { return readOnlyFixtureMap; } }

		/// <summary>
		/// Tools indexed by id
		/// </summary>
		public IDictionary<int, ToolWithMetaData> Tools { get { return readOnlyToolDictionary; } }

		/// <summary>
		/// Stock indexed by component
		/// </summary>
		public IDictionary<LatheComponents, StockInfo> Stocks { get { return readOnlyStockMap; } }

		/// <summary>
		/// Work pieces indexed by component
		/// </summary>
		public IDictionary<LatheComponents, Meshf> Workpieces { get { return readOnlyWorkpieceMap; } }

		private void UpdateReadOnlyItemMap()
		{
			// Copies only the list, not the nodes; the KinematicNode objects are shared with
			// itemMap.
			readOnlyItemMap = new List<KinematicNode>(itemMap);
		}

		#region IDisposable

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Releases the tool and holder geometry of every tool and nulls the references so
				// a later call skips them. The disposing=false path does nothing, since these
				// managed objects may already be finalized.
				foreach (ToolWithMetaData td in toolDictionary.Values)
				{
					if (td.aTool != null)
						td.aTool.Dispose();
					td.aTool = null;
					if (td.HolderTool != null)
						td.HolderTool.Dispose();
					td.HolderTool = null;
				}
			}
		}

		/// <summary>
		/// Dispose the content of this class
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion

	}
}
