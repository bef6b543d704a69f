/*
 * Reads an ImgChainInitParam for one camera role from the plugin XML configuration. Each concrete
 * class only supplies Role, which names the element. Read combines Role with InstanceIndex to pick
 * the element, so several instances of one role can be configured side by side. Index 0 falls back
 * to the unsuffixed element, which lets a single-instance configuration serve the first instance.
 */
using System;
using TalteVio;
using LPKFIPBase;


public abstract class ImageChainInitXml : PluginConfigurationXML, IImagingInitDataReader
{
    private int m_nInstanceIndex;
	public abstract string Role { get;}

	public ImageChainInitXml()
    {
        // -1 means no suffix, so Read looks up the element named by Role alone.
        m_nInstanceIndex = -1;
    }


    #region IImagingInitDataReader interface methods

    /// <summary>
    /// Example with Role "MainCamera": index -1 reads "MainCamera" and index 2 reads
    /// "MainCamera_2". When the lookup throws at index 0, Read retries "MainCamera", and any
    /// exception from that retry propagates unwrapped. At every other index, -1 included, Read
    /// throws a new Exception that wraps the original one.
    /// </summary>
    public virtual object Read()
    {
        object retrievedInitData = null;
        int curInstanceIndex = 0;
        string classKey = null;
        retrievedInitData = null;

        Exception retrievalEx = null;
        curInstanceIndex = InstanceIndex;
        // read configuration XML  
        if (curInstanceIndex < 0)
        {
            classKey = String.Copy(Role);
        }
        else
        {
            classKey = String.Format("{0}_{1}", Role, curInstanceIndex);
        }
		retrievedInitData = null;

        try
        {
            retrievedInitData = GetElement<ImgChainInitParam>(classKey);
        }
        catch (Exception ex)
        {
            retrievalEx = ex;
            if (curInstanceIndex == 0)
            {
                retrievedInitData = GetElement<ImgChainInitParam>(Role);
            }
            else
            {
                throw new Exception("ImageChainInitXml: Could not read Xml element!", retrievalEx);
            }
        }
		
        return retrievedInitData;
    }

    // Allows instantiation of multiple versions of the IImagingInitDataReader.
    // The InstanceIndex property denotes the active version of the IImagingInitDataReader instance.
    // The instance index is appended to the Role, eg "MainCamera_0" or "MainCamera_1".
    public virtual int InstanceIndex
    {
        get
        {
            return m_nInstanceIndex;
        }
        set { m_nInstanceIndex = value; }
    }
    #endregion IImagingInitDataReader interface methods

}



/// <summary>
/// Each subclass below differs only in its fixed Role string, which selects its XML element and the
/// prefix of its indexed variants.
/// </summary>
public class MainCameraInitXml : ImageChainInitXml
{
    #region public properties

	public override string Role
    {
        get
        {
            return "MainCamera";
        }
    }

    #endregion public properties

    #region public methods 

    // constructor
    public MainCameraInitXml()
    {
    }

    #endregion public methods 
}



public class BoardmasterCameraInitXml : ImageChainInitXml
{
    #region public properties

	public override string Role
    {
        get
        {
            return "BoardmasterCamera";
        }
    }

    #endregion public properties

    #region public methods 

    // constructor
    public BoardmasterCameraInitXml()
    {
    }

    #endregion public methods 
}



public class ProtomatCameraInitXml : ImageChainInitXml
{
    #region public properties

	public override string Role
    {
        get
        {
            return "ProtomatCamera";
        }
    }

    #endregion public properties

    #region public methods 

    // constructor
    public ProtomatCameraInitXml()
    {
    }

    #endregion public methods 
}




public class WebCameraInitXml : ImageChainInitXml
{
    #region public properties

	public override string Role
    {
        get
        {
            return "WebCamera";
        }
    }

    #endregion public properties

    #region public methods 

    // constructor
    public WebCameraInitXml()
    {
    }

    #endregion public methods 
}



public class FiducialCameraInitXml : ImageChainInitXml
{
    #region public properties

	public override string Role
    {
        get
        {
            return "FiducialCamera";
        }
    }

    #endregion public properties

    #region public methods 

    // constructor
    public FiducialCameraInitXml()
    {
    }

    #endregion public methods 
}




 public class ImageFileSequenceInitXml : ImageChainInitXml 
{ 
	#region public properties 

	public override string Role 
	{ 
		get 
		{ 
			return "ImageFileSequence"; 
		}
	} 
  
 	#endregion public properties  
 	 
 	#region public methods  
 	 
 	// constructor 
 	public ImageFileSequenceInitXml() 
 	{ 
 	} 
  
 	#endregion public methods  
}
