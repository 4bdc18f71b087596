using System;
using System.Collections.Generic;

namespace Brimeto.TELMELIX.BlueBerryTask
{
    /// <summary>
    /// Stores information that can be used by blueberry tasks.
    /// </summary>
    public class BlueBerryTaskData : IDisposable
    {
        #region Member Variables

        private Dictionary<int, BlueBerryTaskDataItem> m_TaskData = new Dictionary<int, BlueBerryTaskDataItem>();
        protected Stack<Dictionary<int, BlueBerryTaskDataItem>> _stack = new Stack<Dictionary<int, BlueBerryTaskDataItem>>();

        #region IDisposable members....

        ~BlueBerryTaskData()
        {
            if (m_DisposedAlreadyCalled == false)
            {
                Dispose(false);
                m_DisposedAlreadyCalled = false;
            }
        }

        /// <summary>
        /// This is the standard method that is used to dispose the object.
        /// </summary>
        /// <remarks>This method should *not* be "virtual"</remarks>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private bool m_DisposedAlreadyCalled = false;

        protected virtual void Dispose(bool isDisposing)
        {
            if (m_DisposedAlreadyCalled == false)
            {
                if (isDisposing)
                {
                    ReleaseFrames();

                    foreach (KeyValuePair<int, BlueBerryTaskDataItem> data in m_TaskData)
                    {
                        if (data.Value.remover != null)
                            data.Value.remover(data.Value.variable);
                    }
                }

                m_DisposedAlreadyCalled = true;
            }
        }
        #endregion

        #endregion

        #region Public Methods
        // Pushes a new frame onto the stack...
        public void PushFrame()
        {
            _stack.Push(new Dictionary<int, BlueBerryTaskDataItem>());
        }

        /// <summary>
        /// Removes a frame of the stack, and releases all objects on that frame(calls remover)
        /// </summary>
        public void PopFrame()
        {
            ReleaseFrame();
            _stack.Pop();
        }

        /// <summary>
        /// Get the value associated with an identifier in the current frame
        /// </summary>
        /// <param name="iIndex"></param>
        /// <returns></returns>
        public object GetStackVariable(int iIndex)
        {
            return (_stack.Peek()[iIndex].variable);
        }
        
        /// <summary>
        /// Set the value of an  identifier value pair
        /// </summary>
        /// <param name="iIndex"></param>
        /// <param name="variable1"></param>
        public void SetStackVariable(int iIndex, Object variable1)
        {
            _stack.Peek()[iIndex] = new BlueBerryTaskDataItem{ variable = variable1, remover = null };
        }

        /// <summary>
        /// Set the value of an  identifier value pair
        /// </summary>
        /// <param name="iIndex"></param>
        /// <param name="variable1"></param>
        /// <param name="remover1"></param>
        public void SetStackVariable(int iIndex, Object variable1, BlueBerryTaskDataItemRemover remover1)
        {
            _stack.Peek()[iIndex] = new BlueBerryTaskDataItem{ variable = variable1, remover = remover1 };
        }

        // Get
        public object GetTaskVariable(int iIndex)
        {
            return (m_TaskData[iIndex].variable);
        }
        
        // Set
        public void SetTaskVariable(int iIndex, Object variable1)
        {
            m_TaskData[iIndex] = new BlueBerryTaskDataItem{ variable = variable1, remover = null };
        }

        // Set
        public void SetTaskVariable(int iIndex, Object variable1, BlueBerryTaskDataItemRemover remover1)
        {
            m_TaskData[iIndex] = new BlueBerryTaskDataItem{ variable = variable1, remover = remover1 };
        }

        public void ReleaseFrames()
        {
            // Release all the currently allocated frames...
            while (_stack.Count > 0)
            {
                PopFrame();
            }
        }

        #endregion

        #region Protected / Private Methods
        // Releases all the objects currently on the topmost frame...
        protected void ReleaseFrame()
        {
            foreach (KeyValuePair<int, BlueBerryTaskDataItem> data in _stack.Peek())
            {
                if (data.Value.remover != null)
                    data.Value.remover(data.Value.variable);
            }
        }
        #endregion
    }
}
