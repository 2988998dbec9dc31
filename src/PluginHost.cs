using System;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// Loads a plug-in assembly and runs it. A plug-in is the first public, non-abstract class of the
/// assembly that has a parameterless constructor and a public method Run(object, EventArgs).
/// </summary>
public sealed class PluginHost
{
	private object plugin;
	private MethodInfo runMethod;

	public void Load(object sender, EventArgs e)
	{
		OpenFileDialog dialog = new OpenFileDialog();
		dialog.Filter = "Plug-in (*.dll)|*.dll";
		if (dialog.ShowDialog() != DialogResult.OK)
		{
			return;
		}
		try
		{
			foreach (Type type in Assembly.LoadFrom(dialog.FileName).GetExportedTypes())
			{
				MethodInfo run = type.GetMethod("Run", new Type[] { typeof(object), typeof(EventArgs) });
				if (type.IsClass && !type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null && run != null)
				{
					plugin = Activator.CreateInstance(type);
					runMethod = run;
					return;
				}
			}
			MessageBox.Show("No plug-in class in " + dialog.FileName + ": it needs a public class with a parameterless constructor and a public method Run(object sender, EventArgs e).");
		}
		catch (Exception ex)
		{
			MessageBox.Show("The plug-in could not be loaded: " + ex.Message);
		}
	}

	public void Run(object sender, EventArgs e)
	{
		if (plugin != null)
		{
			runMethod.Invoke(plugin, new object[] { sender, e });
		}
	}
}
