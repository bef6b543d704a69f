using System;
using System.Collections;
using System.Collections.Generic;

namespace LPKFIPBase
{
    /// <summary>
    /// One error or message of the image chain
    /// </summary>
    public interface IError
    {
        /// <summary>Severity of an error</summary>
        enum ELevel { LEVEL_ERROR, LEVEL_INFO }

        /// <summary>Text of the error</summary>
        string Message { get; }

        /// <summary>Severity</summary>
        ELevel Level { get; }

        /// <summary>Error code (IImgChainErrors, IImagingInitDataReaderErrors or the camera's own)</summary>
        int ErrCode { get; }
    }

    /// <summary>
    /// A list of errors handed to the host
    /// </summary>
    public interface IErrorContainer : IEnumerable<IError>
    {
        /// <summary>True when the container holds an error of level LEVEL_ERROR</summary>
        bool IsError();
    }

    /// <summary>
    /// An error with its origin
    /// </summary>
    public class CError : IError
    {
        /// <summary>
        /// Error without a source name
        /// </summary>
        public CError(string strMessage, IError.ELevel eLevel, int nErrCode, DateTime tTime, int nLine, string strFile)
            : this(strMessage, eLevel, nErrCode, "", tTime, nLine, strFile)
        {
        }

        /// <summary>
        /// Error with the name of the source that raised it
        /// </summary>
        public CError(string strMessage, IError.ELevel eLevel, int nErrCode, string strSource, DateTime tTime, int nLine, string strFile)
        {
            Message = strMessage;
            Level = eLevel;
            ErrCode = nErrCode;
            Source = strSource;
            Time = tTime;
            Line = nLine;
            File = strFile;
        }

        /// <summary>Text of the error</summary>
        public string Message { get; private set; }
        /// <summary>Severity</summary>
        public IError.ELevel Level { get; private set; }
        /// <summary>Error code</summary>
        public int ErrCode { get; private set; }
        /// <summary>Name of the source</summary>
        public string Source { get; private set; }
        /// <summary>Time the error was raised</summary>
        public DateTime Time { get; private set; }
        /// <summary>Source line</summary>
        public int Line { get; private set; }
        /// <summary>Source file</summary>
        public string File { get; private set; }
    }

    /// <summary>
    /// List of errors
    /// </summary>
    public class CErrorContainer : IErrorContainer
    {
        private List<IError> m_lstErrors = new List<IError>();

        /// <summary>
        /// Empty container
        /// </summary>
        public CErrorContainer()
        {
        }

        /// <summary>
        /// Container holding one error
        /// </summary>
        public CErrorContainer(IError pError)
        {
            AddErr(pError);
        }

        /// <summary>Adds an error</summary>
        public void AddErr(IError pError)
        {
            m_lstErrors.Add(pError);
        }

        /// <summary>Takes over the errors of another container</summary>
        public void AddErr(IErrorContainer pErrCont)
        {
            m_lstErrors.AddRange(pErrCont);
        }

        /// <summary>True when an error of level LEVEL_ERROR is held</summary>
        public bool IsError()
        {
            return m_lstErrors.Exists(pErr => pErr.Level == IError.ELevel.LEVEL_ERROR);
        }

        /// <summary>The errors in the order they were added</summary>
        public IEnumerator<IError> GetEnumerator()
        {
            return m_lstErrors.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// Error codes of the image chain
    /// </summary>
    public static class IImgChainErrors
    {
        public const int CAMCTRL_NOERR = 0;
        public const int CAMCTRL_ERROR_ACCESS = 1;
        public const int CAMCTRL_INVALID_PARAMETER = 2;
        public const int CAMCTRL_NOT_INITIALIZED = 3;
        public const int CAMCTRL_NOT_SUPPORTED = 4;
        public const int CAMCTRL_UNKNOWN_ERROR = 5;
        public const int IMGGRAB_GRABBER_NOT_INITIALIZED = 101;
        public const int IMGGRAB_ERROR_INIT = 102;
        public const int IMGGRAB_ERROR_BUSY = 103;
        public const int IMGGRAB_TIMEOUT = 104;
        public const int IMGGRAB_CONNECTION_LOST = 105;
        public const int IMGGRAB_INVALID_OPERATION = 106;
        public const int IMGGRAB_ERROR_CONTSNAP_RUNNING_DURING_SINGLE_SNAP = 107;
        public const int IMGGRAB_ERROR_SNAPONDEMAND_NOT_SUPPORTED = 108;

        private static readonly Dictionary<int, string> m_mapDescriptions = new Dictionary<int, string>
        {
            { CAMCTRL_NOERR, "No error." },
            { CAMCTRL_ERROR_ACCESS, "The camera could not be accessed." },
            { CAMCTRL_INVALID_PARAMETER, "A parameter is invalid or out of range." },
            { CAMCTRL_NOT_INITIALIZED, "The image chain is not initialized." },
            { CAMCTRL_NOT_SUPPORTED, "The camera does not support this function." },
            { CAMCTRL_UNKNOWN_ERROR, "An unknown error occurred." },
            { IMGGRAB_GRABBER_NOT_INITIALIZED, "The image grabber is not initialized." },
            { IMGGRAB_ERROR_INIT, "The image chain could not be initialized." },
            { IMGGRAB_ERROR_BUSY, "The image grabber is busy." },
            { IMGGRAB_TIMEOUT, "The image grabber timed out." },
            { IMGGRAB_CONNECTION_LOST, "The connection to the camera was lost." },
            { IMGGRAB_INVALID_OPERATION, "The operation is not allowed." },
            { IMGGRAB_ERROR_CONTSNAP_RUNNING_DURING_SINGLE_SNAP, "A single snap is not possible while continuous acquisition runs." },
            { IMGGRAB_ERROR_SNAPONDEMAND_NOT_SUPPORTED, "Snap on demand is not supported." },
        };

        /// <summary>English description of an error code</summary>
        public static string get_Description(int nErr)
        {
            string strDesc;
            return m_mapDescriptions.TryGetValue(nErr, out strDesc) ? strDesc : string.Format("Unknown error code {0}.", nErr);
        }

        /// <summary>The code reported for an error</summary>
        public static int get_ErrCode(int nErr)
        {
            return nErr;
        }
    }

    /// <summary>
    /// Error codes of the init data readers
    /// </summary>
    public static class IImagingInitDataReaderErrors
    {
        public const int INIT_DATA_INVALID = 201;

        /// <summary>English description of an error code</summary>
        public static string get_Description(int nErr)
        {
            return nErr == INIT_DATA_INVALID ? "The init data has an invalid type." : IImgChainErrors.get_Description(nErr);
        }

        /// <summary>The code reported for an error</summary>
        public static int get_ErrCode(int nErr)
        {
            return nErr;
        }
    }
}
