namespace Brimeto.TELMELIX.BlueBerryTask
{
    /// <summary>
    /// Provide a loop interface for the Blueberry task scheme. Child class can inherite this class to easy the task execution.
    /// In the loop inteface, the ExecuteLoop will be ran until the task is finished.
    /// </summary>
    public class BlueBerryLoopTask : BlueBerryTask
    {
        /// <summary>
        /// There are four control signals that can be used to control the loop.
        /// 这个类提供了4个信号，可以用来控制任务执行
        /// The "finishedLoop" signal is the criterion to indicate whether the task has been finished or not.
        /// 信号_isLoopFinished 表示是否任务已经被完成了
        /// While the "pauseSignal" is the criterion to pause the task, when the task has been pause, the loop will be jumped and will continue after the signal is tunred off.
        /// 信号_isPauseSignal 表示是否任务已经被暂停了，如果暂停那么循环将被挂起，重新触发时继续执行循环。
        /// The "cancelSignal" is the critierion to interrupt the task, when the task has been interrupted, the OnStopped will be executed to restore the 
        /// side-effect caused by the interruption and the loop will be jumped.
        /// 信号_isCancelSignal 表示任务是否被取消了，被取消之后，将执行OnStopped来恢复副作用，循环将被中断。
        /// The "startSignal" is the criterion to start the task, only after this signal has set on, the task can be executed.
        /// 信号_isStartSignal 表示任务是否开始了，只有被设置为开始之后，任务才能被执行。
        /// </summary>
        protected bool _isStartSignal=false, _isPauseSignal = false, _isCancelSignal = false,_isLoopFinished=false;

        public override void OnStarting()
        {           
        }

        /// <summary>
        /// 初始化所有后端参量，开启执行流
        /// </summary>
        public override void Start()
        {            
            Reset();
            OnStarting();
            _isLoopFinished = false;
            _isStartSignal = true;
            _status = BlueBerryTaskStatus.running;
            _isActive = true;
        }

        /// <summary>
        /// 按部就班地完成相应功能
        /// </summary>
        /// <returns>是否任务已经完成了应该完成的工作</returns>
        public override bool FinishNow()
        {            
            if (_isFinished || _isCancelled)//执行流已经终止了
                return true;

            bool timeOut = _status == BlueBerryTaskStatus.idle;//任务空闲时终止                
            if(timeOut)
                return true;//为这种情况也打上标记，以便在后端进行统一处理

            bool hasAllLocks = _lockTable.GetAllLocks();
            if (!hasAllLocks)
                return false;

            if (_isStartSignal)
            {
                _isPauseSignal = false;
                while (_isStartSignal)
                {
                    ExecuteOneStep(BlueBerryTaskFrequency.low);
                }
            }                        

            if (_isFinished || _isCancelled)//the loop has already ended the task and run OnStopped
                return true;

            _isFinished = true;
            _status = BlueBerryTaskStatus.idle;
            _lockTable.ReleaseAllLocks();
            _isActive = false;
            OnStopped();
            return true;
        }

        public override void Reset()
        {            
            if (_isStartSignal && _isActive)//开始了并且仍处于激活状态，那么必须要在其他逻辑中没有被完成的情况下取消任务
            {
                if (!(IsFinished || IsCancelled))//还不是正常的取消
                    Cancel();               
            }
            base.Reset();
            _isPauseSignal = false;
            _isCancelSignal = false;
            _lockTable.ReleaseAllLocks();
        }

        /// <summary>
        /// 挂起当前任务的执行
        /// </summary>
        public override void Pause()
        {
            if (_isFinished || IsCancelled)//执行流已经终止了，不能再挂起了
                return;

            if (_status == BlueBerryTaskStatus.idle)//什么都不干的时候干不了什么
                return;

            if(!_isStartSignal)//没开始不需要挂起
                return;

            _isPauseSignal = true;
        }

        /// <summary>
        /// 从挂起状态中恢复执行
        /// </summary>
        public override void Resume()
        {
            if (_isFinished || IsCancelled)//执行流已经终止了，不能再挂起了
                return;

            if(!_isStartSignal)
                return;

            _isPauseSignal = false;
        }

        /// <summary>
        /// 中断当前任务的执行，回滚操作
        /// </summary>
        public override void Cancel()
        {
            if (_isFinished || IsCancelled)//执行流已经终止了，不能再取消了
                return;

            if (_isStartSignal)
            {
                _isCancelSignal = true;//立即打断执行                

                while (_isStartSignal)//循环至退出的时候才返回，这个循环不会永远被卡住，否则等于执行流死锁
                {
                    ExecuteOneStep(BlueBerryTaskFrequency.low);//强制有限循环，等待循环结束
                }
            }

            if (_isCancelled)//循环中已经表明取消
                return;

            _isCancelled = true;
            _status = BlueBerryTaskStatus.idle;
            _lockTable.ReleaseAllLocks();
            _isActive = false;
            OnStopped();
        }

        /// <summary>
        /// 当前后端循环执行的核心流程逻辑
        /// 通过一定频率的调用，循环调用这个核心逻辑，执行之，在这个逻辑中表明任务条件
        /// </summary>
        public override void ExecuteOneStep(BlueBerryTaskFrequency frequency)
        {
            if ((frequency!=BlueBerryTaskFrequency.high) || !IsUpdatedAtLowFrequency())
            {//在满足频率的时候，执行循环
                if (_isFinished || _isCancelled ||//执行终止了
                    _status == BlueBerryTaskStatus.idle || !_isStartSignal)//没有设定流程开始
                    return;

                if (_lockTable.GetAllLocks())//获取到了后端锁
                {
                    if ((_isCancelSignal || _isPauseSignal || _isLoopFinished)==false)
                    {//如果已经被取消了或者暂停了或者已经执行完成了就不再执行循环体
                        _isLoopFinished = ExecuteLoop();
                    }
                }

                if (_isLoopFinished || _isCancelSignal)
                {//执行完毕了 或者终止了
                    _isStartSignal = false;

                    if(_isLoopFinished)
                        _isFinished = true;
                    else
                        _isCancelled = true;

                    _status = BlueBerryTaskStatus.idle;

                    _isActive = false;

                    _lockTable.ReleaseAllLocks();

                    OnStopped();//根据状态初始化会话执行流设置的变量

                    return;//执行后返回
                }

                _lockTable.ReleaseTemporaryLocks();
            }
        }

        /// <summary>
        /// To be overrided by the child class to implement the loop logic
        /// </summary>
        /// <returns>Is the loop finished</returns>
        public virtual bool ExecuteLoop()
        {
            return true;
        }  
    }
}
