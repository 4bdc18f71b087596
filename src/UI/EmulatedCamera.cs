using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Collections.Generic;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Utilities;
using Brimeto.TELMELIX.Resources;
namespace Brimeto.TELMELIX.UI
{
  public class EmulatedCamera : IDisposable, IGCCamera
  {
    #region Variables and Properties
    UserControl m_HostWindow = null;
    bool m_bFlashEnabled = false;
    string m_strSnappedFileName = null;
    ImageFormat m_snappedImageFormat;
    EventHandler<CameraSnappedEventArgs> m_pictureTaken;
    EventHandler<CameraSnapFailedEventArgs> m_takingPictureFailed;
    Timer m_takingPictureTimer;
    CameraVideoProperty m_brightness = new CameraVideoProperty(true, -3);
    CameraVideoProperty m_contrast = new CameraVideoProperty(true, 2);
    CameraVideoProperty m_saturation = new CameraVideoProperty(true, 0);
    CameraVideoProperty m_whitebalance = new CameraVideoProperty(true, 5750);
    CameraResolution m_Resolution = new CameraResolution(640, 480);
    #endregion

    #region Constructor, Destructor, and IDisposable implementation

    /// <summary>
    /// Release the managed and unmanaged resources.
    /// </summary>
    public void Dispose()
    {
      if (null != m_takingPictureTimer)
      {
        m_takingPictureTimer.Enabled = false;
        m_takingPictureTimer.Dispose();
        m_takingPictureTimer = null;
      }
    }// Dispose
    #endregion

    #region IGCCamera properties and methods

    /// <summary>
    /// Prepare the device object to host the camera image sensor output.
    /// </summary>
    /// <param name="formRect">Window rectangle to which the device is attached.</param>
    /// <param name="hostWindow">Reference of the host window.</param>
    /// <returns>Returns true if success, Otherwise it is false.</returns>
    public bool AttachToHost(Rectangle formRect, UserControl hostWindow)
    {
      bool bRet = false;

      m_HostWindow = hostWindow;
      m_HostWindow.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintStreamSampleImage);
      bRet = true;

      return bRet;
    }// AttachToHost

    /// <summary>
    /// Unprepare the device object by release device's resources.
    /// </summary>
    public void DetachFromHost()
    {
      m_HostWindow.Paint -= new System.Windows.Forms.PaintEventHandler(this.PaintStreamSampleImage);
    }// DetachFromHost

    #region Dawing routines

    /// <summary>
    /// Paint 'Camera Stream' on Host Window.
    /// </summary>
    /// <param name="sender">Host Window Form.</param>
    /// <param name="e">A paint action event.</param>
    private void PaintStreamSampleImage(object sender, PaintEventArgs e)
    {
      using (NLSmartBitmap sampleImage = this.GetLiveImage(false, m_HostWindow.ClientSize, "Snapped"))
      {
        sampleImage.Draw(e.Graphics, m_HostWindow.Left, m_HostWindow.Top);
      }// using the image sample
    }// PaintStreamSampleImage

    /// <summary>
    /// Draw the default "Live Image" or "Snapped Image" - for test and demo.
    /// </summary>
    /// <param name="snapped">Whether the image is a snapped or a live image.</param>
    /// <param name="imageSize">Size of image to draw.</param>
    /// <param name="defaultCaption">The default "Snapshot" caption.</param>
    /// <returns>An image resource of streamed image.</returns>
    private NLSmartBitmap GetLiveImage(bool snapped, Size imageSize, string defaultCaption)
    {
      NLSmartBitmap bmp = new NLSmartBitmap(imageSize.Width, imageSize.Height, defaultCaption);
      NLSmartString wbText = CameraHelper.GetCameraWhiteBalanceToDisplayText(m_whitebalance.Value, m_whitebalance.UseAuto);

      using (Graphics g = bmp.CreateGraphics())
      {
        Font defaultFont = new Font(FontFamily.GenericSansSerif, 20.0F);
        SolidBrush blackBrush = new SolidBrush(Color.Black);

        using (SolidBrush bgBrush = new SolidBrush(Color.White))
        {
          g.FillRectangle(bgBrush, new Rectangle(0, 0, imageSize.Width, imageSize.Height));
        }// using the background brush

        string captionToDraw = (snapped ? "Snapped" : "Live Image");
        g.DrawString("الكاميرا غير محسّنة" + CameraVideoPropertyToShowText(m_brightness), defaultFont, blackBrush, 0.0F, 60.0F);
        g.DrawString("الكاميرا غير محسّنة" + CameraVideoPropertyToShowText(m_contrast), defaultFont, blackBrush, 0.0F, 90.0F);
        g.DrawString("الكاميرا غير محسّنة" + CameraVideoPropertyToShowText(m_saturation), defaultFont, blackBrush, 0.0F, 120.0F);
        g.DrawString(string.Format("{0}x{1}", m_Resolution.Width, m_Resolution.Height), defaultFont, blackBrush, 0.0F, 180.0F);
        g.DrawString("الكاميرا غير محسّنة" + wbText, defaultFont, blackBrush, 0.0F, 150.0F);
        g.DrawString(captionToDraw, defaultFont, blackBrush, 0.0F, 30.0F);
        DateTime time = DateTime.Now;
        g.DrawString("الكاميرا غير محسّنة" + time.ToShortDateString() + " - " + time.ToLongTimeString(), defaultFont, blackBrush, 0.0F, 210.0F);

        blackBrush.Dispose();
        defaultFont.Dispose();
        g.Dispose();
      }// using the graphics

      return bmp;
    }

    private string CameraVideoPropertyToShowText(CameraVideoProperty prop)
    {
      return (!prop.UseAuto) ? prop.ToString() : "غير معرّف";
    }
    #endregion

    /// <summary>
    /// Start the emulated camera streaming.
    /// </summary>
    /// <returns>If success, returns true; Otherwise return false.</returns>
    public bool StartStream()
    {
      return true;
    }

    /// <summary>
    /// Stops the emulated camera streaming (no need to emulate this).
    /// </summary>
    /// <returns>If success, returns true; Otherwise return false.</returns>
    public bool StopStream()
    {
      return true;
    }

    /// <summary>
    /// Represents the method that will handle the PictureTaken event of a GCCamera.
    /// </summary>
    public event EventHandler<CameraSnappedEventArgs> PictureTaken
    {
      add { m_pictureTaken += value; }
      remove { m_pictureTaken -= value; }
    }// PictureTaken event

    /// <summary>
    /// Represents the method that will handle the TakingPictureFailed event of a GCCamera.
    /// </summary>
    public event EventHandler<CameraSnapFailedEventArgs> TakingPictureFailed
    {
      add { m_takingPictureFailed += value; }
      remove { m_takingPictureFailed -= value; }
    }// TakingPictureFailed event

    /// <summary> 
    /// Event PictureTaken methods
    /// </summary>
    /// <param name="fileName">The file name associated with the snapped image.</param>
    protected virtual void OnPictureTaken(string fileName)
    {
      if (null != m_pictureTaken)
        m_pictureTaken(this, new CameraSnappedEventArgs(fileName));
    }// OnPictureTaken

    /// <summary>
    /// Event TakingPictureFailed methods
    /// </summary>
    /// <param name="errorCode"> The error code refers to the reason of snap failure.</param>
    protected virtual void OnTakingPictureFailed(CameraSnapFailedEventArgs.ErrorCodes errorCode)
    {
      if (null != m_takingPictureFailed)
        m_takingPictureFailed(this, new CameraSnapFailedEventArgs(errorCode));
    }// OnTakingPictureFailed

    /// <summary>
    /// Starts capturing a still image from the TELMELIX emulator, in the specified image format, and schedules an image taken event after starting.
    /// </summary>
    /// <param name="fileName">The file name associated with the snapped image.</param>
    /// <param name="format">One of the ImageFormat value that indicate the image format of the snap photo.</param>
    /// <param name="completed">A value to indicate if snapping has completed.</param>
    /// <returns>True if the copy operation is completed else false.</returns>
    public bool StartTakingPicture(string fileName, ImageFormat format, out bool completed)
    {
      bool bRet = true;

      m_snappedImageFormat = format;
      if (m_takingPictureTimer == null)
        m_takingPictureTimer = TimerManager.CreateTimer(TimerType.TAKING_PICTURE_TIMER);

      m_takingPictureTimer.Interval = 1000;
      //Discard the completed flag
      completed = false;

      if (bRet)
      {
        m_takingPictureTimer.Tick += this.OnTakingPictureCountdown;
        m_strSnappedFileName = fileName;
        //Start The timer to emulate time 'taking'
        m_takingPictureTimer.Enabled = true;
      }// if starting timer successfully

      return bRet;
    }// StartTakingPicture

    /// <summary>
    /// Callback routine for Timer.
    /// </summary>
    /// <param name="sender">Timer object.</param>
    /// <param name="data">Data of Event.</param>
    private void OnTakingPictureCountdown(object sender, EventArgs data)
    {
      NLSmartBitmap streamedSampleImage = this.SnapSample();
      bool bIsCapturedStillImage = (null != streamedSampleImage);

      if (null != m_takingPictureTimer)
      {
        m_takingPictureTimer.Enabled = false;
        m_takingPictureTimer.Dispose();
        m_takingPictureTimer = null;
      }// Got timer

      if (!bIsCapturedStillImage)
        OnTakingPictureFailed(CameraSnapFailedEventArgs.ErrorCodes.OutOfMemory);
      else
      {
        try
        {
          File.Delete(m_strSnappedFileName);
          streamedSampleImage.InternalImage.Save(m_strSnappedFileName, m_snappedImageFormat);
        }
        catch
        {
          OnTakingPictureFailed(CameraSnapFailedEventArgs.ErrorCodes.WriteError);
          return;
        }
        finally
        {
          if (null != streamedSampleImage)
            streamedSampleImage.Dispose();
        }// try-catch-finally for saving the image

        OnPictureTaken(m_strSnappedFileName);
      }// if got source streamed image
    }// OnTakingPictureCountdown

    /// <summary>
    /// Indicate whether the camera auto focusing is key.
    /// </summary>
    /// <returns>True if support.</returns>
    public bool SupportsAutoFocusActionControl
    {
      get
      {
        return false;//Not support
      }
    }

    /// <summary>
    /// Handle the auto focusing despatching.
    /// </summary>
    public void HandleAutoFocusActionPressed()
    {
      throw new NotSupportedException();
    }

    /// <summary>
    /// Gets a NLSmartBitmap of the underlying still image data from the TELMELIX emulator.
    /// </summary>
    /// <returns>Similator Still Image.</returns>
    public NLSmartBitmap SnapSample()
    {
      NLSmartBitmap snapBmp = null;
      snapBmp = this.GetLiveImage(true, new Size(m_Resolution.Width, m_Resolution.Height), "Snapped");
      return snapBmp;
    }// SnapSample

    /// <summary>
    /// Switch to the specified emulator camera.
    /// </summary>
    /// <param name="cameraIndex">The index of which camera to switch. 0: Front; 1: Back.</param>
    /// <returns>True if the switching is successfully else false.</returns>
    public bool SwitchCamera(uint cameraIndex)
    {
      return (cameraIndex == 0);//0: Front Camera
    }// SwitchCamera

    /// <summary>
    /// Gets the total number of cameras.
    /// </summary>
    public uint CameraCount
    {
      get
      {
        uint count = 1;//Only one front camera supported
        return count;
      }// get
    }// CameraCount

    CameraVideoProperty m_cameraVideoPropertyBrightness
    {
      get { return m_brightness; }
      set { m_brightness = value; }
    }

    CameraVideoProperty m_cameraVideoPropertyContrast
    {
      get { return m_contrast; }
      set { m_contrast = value; }
    }

    CameraVideoProperty m_cameraVideoPropertySaturation
    {
      get { return m_saturation; }
      set { m_saturation = value; }
    }

    public CameraVideoProperty WhiteBalance
    {
      get { return m_whitebalance; }
      private set { m_whitebalance = value; }
    }

    CameraResolution m_cameraResolution
    {
      get { return m_Resolution; }
      set { m_Resolution = value; }
    }

    public Rectangle StreamWindowBounds
    {
      get
      {
        Rectangle rect = new Rectangle();
        rect = m_HostWindow.ClientRectangle;

        return rect;
      }
    }

    /// <summary>
    /// Retrieves the video property value range.
    /// </summary>
    /// <param name="property">One of <see cref="CameraVideoPropertyId"/> specifying the property to be retrieved.</param>
    /// <returns>A <see cref="CameraVideoPropertyRange"/> object that contains the value range and granularity.</returns>
    public CameraVideoPropertyRange GetVideoPropertyRange(CameraVideoPropertyId property)
    {
      switch (property)
      {
        case CameraVideoPropertyId.Brightness:
          return new CameraVideoPropertyRange(-3, 3, 1, 0, true);
        case CameraVideoPropertyId.Contrast:
          return new CameraVideoPropertyRange(-6, 6, 2, 2, true);
        case CameraVideoPropertyId.Saturation:
          return new CameraVideoPropertyRange(-2, 2, 1, 0, false);
        case CameraVideoPropertyId.WhiteBalance:
          return new CameraVideoPropertyRange(0, 16000, 500, 5750, true);
      }// switch

      return null;
    }// GetVideoPropertyRange

    /// <summary>
    /// Change the resolution with the resolution.
    /// </summary>
    /// <param name="resolution">The resolution setting to be changed.</param>
    /// <param name="forceChange">Force change with the specified resolution. false: Accept the resolution suggested by the device driver; true:Accept the resolution given by the setting.</param>
    /// <returns>If device is changed to the specified resolution return true, else false.</returns>
    public bool ChangeResolution(CameraResolution resolution, bool forceChange)
    {
      bool bRet = false;

      m_cameraResolution = resolution;
      bRet = true;

      return bRet;
    }//ChangeResolution

    /// <summary>
    /// Whether the flash is on.
    /// </summary>
    /// <returns>If the flash is on return true, false if otherwise.</returns>
    public bool IsFlashOn()
    {
      return m_bFlashEnabled;
    }//IsFlashOn

    /// <summary>
    /// Change flash mode On or Off.
    /// </summary>
    /// <param name="enable">True to turn on the flash, otherwise turn it off.</param>
    public bool ChangeFlash(bool enable)
    {
      bool bRet = false;

      m_bFlashEnabled = enable; //Record for next checking.
      bRet = true;

      return bRet;
    }// ChangeFlash

    /// <summary>
    /// Gets a reference to the list of supported resolutions and a reference to the default resolution.
    /// </summary>
    /// <param name="resolutions">A reference to the list of supported resolutions.</param>
    /// <param name="defaultResolution">A reference to the default resolution.</param>
    /// <returns>True if the call is success else false.</returns>
    public bool GetAvailableResolutions(out List<CameraResolution> resolutions, out CameraResolution defaultResolution)
    {
      bool bRet = true;

      resolutions = new List<CameraResolution>();
      resolutions.Add(new CameraResolution(160, 120));
      resolutions.Add(new CameraResolution(176, 144));
      resolutions.Add(new CameraResolution(320, 240));
      resolutions.Add(new CameraResolution(352, 288));
      resolutions.Add(new CameraResolution(640, 480));
      resolutions.Add(new CameraResolution(800, 480));
      resolutions.Add(new CameraResolution(800, 600));
      resolutions.Add(new CameraResolution(1024, 768));
      resolutions.Add(new CameraResolution(1280, 1024));
      resolutions.Add(new CameraResolution(1600, 1200));
      resolutions.Add(new CameraResolution(2048, 1536));
      resolutions.Add(new CameraResolution(2560, 1920));
      defaultResolution = new CameraResolution(640, 480);

      return bRet;
    }// GetAvailableResolutions

    /// <summary>
    /// Check whether the camera setting is supported.
    /// </summary>
    /// <param name="property">Which setting to check. No camera setting is supported by the emulator.</param>
    /// <returns>True if the specified camera setting is available, false otherwise.</returns>
    public bool IsCameraPropertyAvailable(CameraPropertyId property)
    {
      bool bRet = false;

      return bRet;
    }// IsCameraPropertyAvailable

    /// <summary>
    /// Check if the camera setting is supported in fairly accurate way.
    /// </summary>
    /// <param name="property">Which setting property to check, Brightness, Contrast, Saturation</param>
    /// <returns>True if the specified setting is available, false otherwise.</returns>
    public bool IsVideoPropertyAvailable(CameraVideoPropertyId property)
    {
      bool bRet = false;

      switch (property)
      {
        case CameraVideoPropertyId.Brightness:
        case CameraVideoPropertyId.Contrast:
        case CameraVideoPropertyId.Saturation:
        case CameraVideoPropertyId.WhiteBalance:
          bRet = true;//These settings are supported
          break;
        case CameraVideoPropertyId.Hue:
          bRet = false;//Hue is not supported
          break;
      }// switch

      return bRet;
    }// IsVideoPropertyAvailable

    /// <summary>
    /// Change the camera setting.
    /// </summary>
    /// <param name="property">Which camera setting to change. It can be Brightness/Contrast/Saturation/WhiteBalance</param>
    /// <param name="value">The value of the specified setting.</param>
    public bool ChangeVideoProperty(CameraVideoPropertyId property, CameraVideoProperty value)
    {
      bool bRet = false;

      switch (property)
      {
        case CameraVideoPropertyId.Brightness:
          m_cameraVideoPropertyBrightness = value;
          bRet = true;
          break;
        case CameraVideoPropertyId.Contrast:
          m_cameraVideoPropertyContrast = value;
          bRet = true;
          break;
        case CameraVideoPropertyId.Saturation:
          m_cameraVideoPropertySaturation = value;
          bRet = true;
          break;
        case CameraVideoPropertyId.WhiteBalance:
          WhiteBalance = value;
          bRet = true;
          break;
      }// switch

      return bRet;
    }// ChangeVideoProperty

    /// <summary>
    /// Retrieves the  camera output video property value.
    /// </summary>
    /// <param name="property">Specifies which  camera output video property to retrieve. See <see cref="CameraVideoPropertyId"/>.</param>
    /// <param name="value">A reference to a int variable that receives the current camera output video property value.</param>
    /// <param name="usingAuto">A reference that receives a value indicating whether the camera output video property is controlled automatically by the camera driver.</param>
    /// <returns>True if the specified  camera output video property is available otherwise false.</returns>
    public bool GetVideoProperty(CameraVideoPropertyId property, out int value, out bool usingAuto)
    {
      bool bRet = false;

      switch (property)
      {
        case CameraVideoPropertyId.Brightness:
          value = m_cameraVideoPropertyBrightness.Value;
          usingAuto = m_cameraVideoPropertyBrightness.UseAuto;
          bRet = true;
          break;
        case CameraVideoPropertyId.Contrast:
          value = m_cameraVideoPropertyContrast.Value;
          usingAuto = m_cameraVideoPropertyContrast.UseAuto;
          bRet = true;
          break;
        case CameraVideoPropertyId.Saturation:
          value = m_cameraVideoPropertySaturation.Value;
          usingAuto = m_cameraVideoPropertySaturation.UseAuto;
          bRet = true;
          break;
        case CameraVideoPropertyId.WhiteBalance:
          value = WhiteBalance.Value;
          usingAuto = WhiteBalance.UseAuto;
          bRet = true;
          break;
        default:
          value = Int32.MinValue;
          usingAuto = false;
          break;
      }// switch

      return bRet;
    }// GetVideoProperty

    #endregion

  }// EmulatedCamera
}
