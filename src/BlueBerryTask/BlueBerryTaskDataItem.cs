namespace Brimeto.TELMELIX.BlueBerryTask
{
  using System.Windows.Forms;
  using Brimeto.Notelib;
	using Brimeto.TELMELIX.Resources.Strings;

  /// <summary>
  /// This class maintains a list of data items (such as input form data) that are automatically removed when the task's OnExit is
  /// run.  This list is in <see cref="BlueBerryTaskDataManager"/>, and stores the started blueberry task name along with the
  /// <see cref="BlueBerryTaskDataItem"/>.
  /// </summary>
  public class BlueBerryTaskDataItem
  {
    /// <summary>
    /// Every object (form, control, etc) that should be removed when a task's OnExit is run will have an instance of this class.
    /// </summary>
    public object variable;

    /// <summary>
    /// The <see cref="BlueBerryTaskDataItemRemover"/> instance
    /// </summary>
    public BlueBerryTaskDataItemRemover remover;
  }
}
