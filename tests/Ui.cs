using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace CysaTia.NeoRegEdit.Tests
{
	/// <summary>
	/// Drives the forms as a user would: calls their handlers, answers the dialogs that they open
	/// and closes each message box. The registry lies in the temporary folders that tests/run sets.
	/// </summary>
	static class Ui
	{
		const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		public static T Get<T>(object target, string field)
		{
			return (T)target.GetType().GetField(field, Any).GetValue(target);
		}

		public static void Click(object target, string handler)
		{
			target.GetType().GetMethod(handler, Any).Invoke(target, new object[] { null, EventArgs.Empty });
		}

		/// <summary>
		/// Runs action. Each form that opens meanwhile is handed to the next answer, and each
		/// message box is closed. Returns the text of each box and the title of each other form,
		/// in the order they opened. Whatever is still open after ten seconds is closed.
		/// </summary>
		public static List<string> Run(Action action, params Action<Form>[] answers)
		{
			List<string> seen = new List<string>();
			List<Form> known = Application.OpenForms.Cast<Form>().ToList();
			int start = known.Count;
			Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
			int ticks = 0;
			Timer timer = new Timer();
			timer.Interval = 20;
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
				{
					if (ticks > 500 && known.IndexOf(form) >= start)
						form.Close();
					if (!form.Visible || known.Contains(form))
						continue;
					known.Add(form);
					if (form.GetType().Name == "MessageBoxForm")
					{
						seen.Add(Get<string>(form, "msgbox_text"));
						form.Close();
					}
					else
					{
						seen.Add(form.Text);
						if (queue.Count > 0)
							form.BeginInvoke(queue.Dequeue(), form);
					}
				}
				ticks++;
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				timer.Dispose();
			}
			return seen;
		}

		/// <summary>
		/// Creates and shows the main window as Main does; the welcome screen closes by itself.
		/// </summary>
		public static frmMain Start(out List<string> seen)
		{
			frmMain main = new frmMain();
			seen = Run(main.Show);
			return main;
		}

		public static frmMain Start()
		{
			List<string> seen;
			return Start(out seen);
		}

		/// <summary>
		/// Selects the nodes named by path one after the other, from a root, and returns the last.
		/// </summary>
		public static TreeNode Select(frmMain main, params string[] path)
		{
			TreeView tree = Get<TreeView>(main, "tvMain");
			TreeNodeCollection nodes = tree.Nodes;
			TreeNode node = null;
			foreach (string name in path)
			{
				node = nodes.Cast<TreeNode>().First(n => n.Text == name);
				tree.SelectedNode = node;
				nodes = node.Nodes;
			}
			return node;
		}

		/// <summary>
		/// A new, empty key HKEY_CURRENT_USER\software\neotest\name.
		/// </summary>
		public static Microsoft.Win32.RegistryKey Key(string name)
		{
			Microsoft.Win32.RegistryKey parent = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("software\\neotest");
			parent.DeleteSubKeyTree(name, false);
			return parent.CreateSubKey(name);
		}

		/// <summary>
		/// Opens HKEY_CURRENT_USER\software\neotest\path anew: under Mono a key object goes stale
		/// once another object of the same key is closed.
		/// </summary>
		public static Microsoft.Win32.RegistryKey Open(string path)
		{
			return Microsoft.Win32.Registry.CurrentUser.OpenSubKey("software\\neotest\\" + path);
		}

		/// <summary>
		/// Selects HKEY_CURRENT_USER\software\neotest and then the nodes named below it.
		/// </summary>
		public static TreeNode SelectKey(frmMain main, params string[] names)
		{
			return Select(main, new[] { "\\HKEY_CURRENT_USER", "software", "neotest" }.Concat(names).ToArray());
		}

		/// <summary>
		/// Removes any stored registration code and stores the owner name, or removes it.
		/// </summary>
		public static void Owner(bool stored)
		{
			Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree("ControlPanel\\Owner", false);
			Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree("software\\cysatia", false);
			if (stored)
				Microsoft.Win32.Registry.CurrentUser.CreateSubKey("ControlPanel\\Owner").SetValue("Owner", System.Text.Encoding.Unicode.GetBytes("Test Owner\0"));
		}

		public static string[] Texts(TreeNode node)
		{
			return node.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
		}
	}
}
