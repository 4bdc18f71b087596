using System;

namespace Brimeto.TELMELIX.BlueBerryTask
{
    public class BlueBerryTaskManager
    {        
        /* private */
        private BlueBerryCompositeTask m_compositeTask;
        private int m_lowFrequencyTimeInterval = 100;//in milliseconds
        //lowFrequencyTickCounter + m_lowFrequencyTimeInterval < tickcount => call ExcuteOneStep(low)
        private int m_lowFrequencyTickCounter;

        private bool m_isExecuting = false;
        private bool m_isNeedExecute;

        private static BlueBerryTaskManager m_blueBerryTaskManager;

        //to make this class to be a singleton
        private BlueBerryTaskManager()
        {
            m_compositeTask = new BlueBerryCompositeTask();
        }

        public System.Action StartDrawAllTasksDelegate { get; set; }

        public System.Action StartDrawTempObjectTaskDelegate { get; set; }

        /// <summary>
        /// If there is more tasks(not idle or invalid) to run?
        /// </summary>
        public bool HasMoreToDraw
        {
            get
            {
                return (m_compositeTask.Status == BlueBerryTaskStatus.running);
            }
        }

        private bool m_bIsExecutionStarted;
        #region Public Methods
        public static BlueBerryTaskManager GetInstance()
        {
            if (m_blueBerryTaskManager == null)
            {
                m_blueBerryTaskManager = new BlueBerryTaskManager();
            }

            return m_blueBerryTaskManager;
        }

        /// <summary>
        /// Set the low frequency time interval
        /// The original time interval is 100ms
        /// </summary>
        /// <param name="iLowFrequencyTimeInterval"></param>
        public void SetLowFrequencyTimeInterval(int iLowFrequencyTimeInterval)
        {
            m_lowFrequencyTimeInterval = iLowFrequencyTimeInterval;
        }

        public void Execute(BlueBerryTaskFrequency frequency)
        {
            if (m_isExecuting == true) return;

            try
            {
                m_isExecuting = true;

                if (m_isNeedExecute != true)
                    BlueBerryHintManager.GetInstance().BroadcastHints();

                m_lowFrequencyTickCounter = 0;

             
                m_compositeTask.ExecuteOneStep(frequency);
            }
            finally
            {
                //make sure the m_isExecuting is always settled/resetted
                m_isExecuting = false;
                if (m_isNeedExecute == true)
                    m_isNeedExecute = false;
            }
        }


        /// <summary>
        /// This method execute all tasks once.
        /// Executable tasks includes those which has not been done.
        /// If one task is not ready to execute, it will return when there is no error occurs
        /// Else this task will execute its childtasks sequentially;
        /// </summary>
       
        public void Execute()
        {

            if (m_bIsExecutionStarted == false) return;

            //When somehow, Execute() is re-called again before last Execute() finishes.
            //Exit the current function and wait for the incoming ExecuteOneStep()
            //This is to avoid dead loop. This method can be called 
            //1. By the CS Thread
            //2. By the GeoService
            if (m_isExecuting == true) return;

            var frequency = BlueBerryTaskFrequency.high;

            //Broadcast events before executing tasks

            try
            {
                m_isExecuting = true;

                if (m_isNeedExecute != true)
                    BlueBerryHintManager.GetInstance().BroadcastHints();


                if (m_compositeTask.Status == BlueBerryTaskStatus.idle)
                {
                    m_lowFrequencyTickCounter = 0;
                    return;
                }

                if (m_lowFrequencyTickCounter == 0)
                {
                    m_lowFrequencyTickCounter = Environment.TickCount;
                    frequency = BlueBerryTaskFrequency.low;
                }

                //When the CPU point go from A to B, the returned current tickcount will be years ago
                var diff = Environment.TickCount - m_lowFrequencyTickCounter;
                if (diff < 0)
                {
                    m_lowFrequencyTickCounter = Environment.TickCount;
                    diff = m_lowFrequencyTimeInterval;
                }

                if (diff >= m_lowFrequencyTimeInterval)
                {
                    m_lowFrequencyTickCounter = Environment.TickCount;
                    frequency = BlueBerryTaskFrequency.low;
                }

                if (StartDrawAllTasksDelegate != null)
                {
                    StartDrawAllTasksDelegate();
                    //Reset delegate after its consumption
                    StartDrawAllTasksDelegate = null;

                    if (StartDrawTempObjectTaskDelegate != null)
                        StartDrawTempObjectTaskDelegate = null;
                }
                if (StartDrawTempObjectTaskDelegate !=null)
                {
                    StartDrawTempObjectTaskDelegate();

                    //Reset delegate after its consumption
                    StartDrawTempObjectTaskDelegate = null;
                }

                m_compositeTask.ExecuteOneStep(frequency);
            }
            
            finally
            {
                //make sure the m_isExecuting is always settled/resetted
                m_isExecuting = false;

                if (m_isNeedExecute == true)
                    m_isNeedExecute = false;
            }
        }


        public void AppendTask(IBlueBerryTask task)
        {
            m_compositeTask.AppendTask(task, null); //append child to the compositeTask
        }

        public void RemoveTask(IBlueBerryTask task)
        {
            m_compositeTask.RemoveTask(task);
        }

        public void StopExecuting()
        {
            m_compositeTask.Cancel();
            m_bIsExecutionStarted = false;
        }

        public void StartExecuting()
        {
            m_bIsExecutionStarted = true;
        }
        #endregion

    }
}
