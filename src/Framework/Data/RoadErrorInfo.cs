using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Data;

namespace Brimeto.TELMELIX.Framework.Data
{
   /// <summary>
   /// This will hold information about the error
   /// </summary>
   /// <typeparam name="T"></typeparam>
   public class RoadErrorInfo<T>
   {
      #region Fields (3) 

      /// <summary>
      /// All three fields are readonly, so an error record cannot change after it is built.
      /// </summary>
      private readonly NLSmartString errorMsg;
      private readonly int errorElementNum;
      private readonly T errorData;

      #endregion Fields 

      #region Properties (3) 

      /// <summary>
      /// Gets the error MSG.
      /// </summary>
      /// <value>The error MSG.</value>
      public NLSmartString ErrorMsg
      {
         get { return errorMsg; }
      }

      /// <summary>
      /// Gets the ErrorElement.
      /// </summary>
      /// <value>The ErrorElement.</value>
      public int ErrorElementNum
      {
         // Carried exactly as passed; the range or base of this number is not checked here.
         get { return errorElementNum; }
      }

      /// <summary>
      /// The type of the extra data is fixed by T, so each kind of error can carry its own detail
      /// without casts.
      /// </summary>
      public T ErrorData
      {
         get { return errorData; }
      }

      #endregion Properties 

      #region Constructors (1) 

      /// <summary>
      /// Initializes a new instance of the <see cref="RoadErrorInfo&lt;T&gt;"/> class.
      /// </summary>
      /// <param name="errorMsg">The error MSG.</param>
      /// <param name="errorElementNum">eerror element num.</param>
      /// <param name="errorData">The error data.</param>
      public RoadErrorInfo(NLSmartString errorMsg, int errorElementNum, T errorData)
      {
         // Values are stored as given, with no null check on the message or the data.
         this.errorMsg = errorMsg;
         this.errorElementNum = errorElementNum;
         this.errorData = errorData;
      }

      #endregion Constructors 
   }
}
