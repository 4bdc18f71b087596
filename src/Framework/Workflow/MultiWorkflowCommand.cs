/*
 * Runs a list of child workflow commands one after another, skipping any whose CanExecute is
 * false, and succeeds once the list is exhausted. With UI, StartWithUI starts the first executable
 * child through executeCommand. Each child's CommandFinished event then lands in cmd_Finished,
 * which starts the next executable child or finishes the composite. Without UI,
 * StartAndWaitWithoutUI walks the same list synchronously. A failed child stops the run unless
 * ShouldIgnoreFailedCommands is set.
 */
using Brimeto.Notelib;
using System;
using System.Collections.Generic;

namespace Brimeto.TELMELIX.Framework.Workflow {
  public class MultiWorkflowCommand : WorkflowCommand {
    private bool mIsCancelled = false;
    private bool mIsSuccess = false;
    readonly List<WorkflowCommand> mCommands = new List<WorkflowCommand>();
    /// <summary>
    /// Position in mCommands of the running child, or -1 when none runs. IsCancelEnabled, Cancel
    /// and cmd_Finished all read it to find the current child.
    /// </summary>
    int mCurrentCommandIndex;
    bool mIgnoreFailedCommands = false;
    bool mIsRunning = false;

    public sealed override bool IsCancelEnabled {
      get {
        return this.mCurrentCommandIndex > -1
          ? this.mCommands[this.mCurrentCommandIndex].IsCancelEnabled
          : false;
      }
    }

    public sealed override bool IsCancelled {
      get {
        return this.mIsCancelled;
      }
    }

    public sealed override bool IsSuccess {
      get {
        return this.mIsSuccess;
      }
    }

    public bool ShouldIgnoreFailedCommands {
      get { return this.mIgnoreFailedCommands; }
      set { this.mIgnoreFailedCommands = value; }
    }

    protected internal sealed override bool IsRunning {
      get { return this.mIsRunning; }
      set { this.mIsRunning = value; }
    }

    /// <summary>
    /// A null array and null entries are dropped, so mCommands holds only non-null children.
    /// </summary>
    public MultiWorkflowCommand( WorkflowPanelTask task, params WorkflowCommand[] commands ) : base( task ) {
      if ( commands != null ) {
        for ( int i = 0; i < commands.Length; i++ )
          if ( commands[ i ] != null )
            this.mCommands.Add( commands[ i ] );
      }
      this.mCurrentCommandIndex = -1;
    }

    protected internal sealed override void Init() {
      this.mIsCancelled = false;
      this.mIsSuccess = false;
    }

    protected sealed override void StartWithUI() {
      // With no children, the composite finishes at once as a success.
      if ( this.mCommands.Count == 0 ) {
        this.mIsSuccess = true;
        this.NotifyFinished();
        return;
      }

      this.IsRunning = true;
      //Start by executing the first command that can execute.
      int executableCommandIndex = -1;
      for ( int i = 0; i < this.mCommands.Count; i++ ) {
        WorkflowCommand curCommand = this.mCommands[ i ];
        if ( curCommand.CanExecute ) {
          executableCommandIndex = i;
          break;
        }
      }
      // If every child reports CanExecute false, nothing runs and the composite still finishes as
      // a success.
      if ( executableCommandIndex != -1 )
        this.executeCommand( executableCommandIndex );
      else {
        this.mCurrentCommandIndex = -1;
        this.mIsSuccess = true;
        this.IsRunning = false;
        this.NotifyFinished();
      }
    }

    protected internal sealed override void StartAndWaitWithoutUI() {
      this.Init();
      this.IsRunning = true;
      int executableCommandIndex = -1;
      for ( int i = 0; i < this.mCommands.Count; i++ ) {
        WorkflowCommand curCommand = this.mCommands[ i ];
        if ( curCommand.CanExecute ) {
          executableCommandIndex = i;
          break;
        }
      }
      if ( executableCommandIndex != -1 ) {
        // Each executable child runs to completion before the next is checked. For example, if A
        // cannot execute and B fails while ShouldIgnoreFailedCommands is false, only B runs and
        // the method returns with mIsSuccess still false from Init.
        for ( int i = executableCommandIndex; i < this.mCommands.Count; i++ ) {
          WorkflowCommand curCommand = this.mCommands[ i ];
          if ( curCommand.CanExecute ) {
            this.mCurrentCommandIndex = i;
            curCommand.StartAndWaitWithoutUI();
            bool iteratorFinished =
              curCommand.IsSuccess || this.ShouldIgnoreFailedCommands;
            if ( !iteratorFinished ) {
              this.mCurrentCommandIndex = -1;
              return;
            }
          }
        }
      }
      this.mCurrentCommandIndex = -1;
      this.mIsSuccess = true;
      this.IsRunning = false;
    }

    protected internal sealed override void Cancel() {
      // The composite is marked cancelled whenever a child is current, but Cancel is forwarded
      // only to a child that allows it.
      if ( this.mCurrentCommandIndex != -1 ) {
        this.mIsCancelled = true;
        WorkflowCommand currentCommand =
          this.mCommands[ this.mCurrentCommandIndex ];
        if ( currentCommand.IsCancelEnabled ) currentCommand.Cancel();
      }
    }

    void cmd_Finished( object sender, EventArgs e ) {
      // This relies on mCurrentCommandIndex still pointing at the child that raised the event.
      // Unsubscribing matters because executeCommand adds the handler on every start, so skipping
      // it would stack subscriptions.
      WorkflowCommand curCommand = this.mCommands[ this.mCurrentCommandIndex ];
      curCommand.CommandFinished -= cmd_Finished;
      bool execute = curCommand.IsSuccess || this.ShouldIgnoreFailedCommands;
      if ( !execute ) {
        this.mCurrentCommandIndex = -1;
        this.mIsSuccess = false;
        this.IsRunning = false;
        this.NotifyFinished();
        return;
      }

      int executableCommandIndex = -1;
      if ( execute ) {
        // The search resumes after the finished child, so earlier children are never revisited.
        for ( int i = this.mCurrentCommandIndex + 1;
          i < this.mCommands.Count; i++ ) {
          WorkflowCommand newCommand = this.mCommands[ i ];
          if ( newCommand.CanExecute ) {
            executableCommandIndex = i;
            break;
          }
        }
      }

      if ( executableCommandIndex != -1 ) {
        this.executeCommand( executableCommandIndex );
        return;
      }

      // Reached only when no executable child remains after the finished one.
      this.mCurrentCommandIndex = -1;
      this.mIsSuccess = true;
      this.IsRunning = false;
      this.NotifyFinished();
    }

    private void executeCommand( int commandIndex ) {
      this.mCurrentCommandIndex = commandIndex;
      WorkflowCommand curCommand = this.mCommands[ commandIndex ];
      // Subscribe before Start so a command that closes synchronously still reports back.
      curCommand.CommandFinished += cmd_Finished;
      curCommand.Start();
    }
  }
}
