/*
 * Loads packaged data blobs through a resource request and hands them to parsers, and converts
 * scene marker transforms to integer logic records and back. AssetBundleLoader starts a request in
 * Load and routes its completion to the overridable OnLoaded. SealedDataLoader<T> feeds the blob
 * bytes to ViSealedDB<T>, and XMLDataLoader parses them as XML for ViConstValueReader; each of the
 * two calls AsynEnd on the request after parsing. The DataScript components turn a GameObject's
 * position (and, for birth markers, its yaw) into fixed-point structs scaled by 1000. NPC birth
 * markers share one static counter for handing out IDs.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using UnityEngine;

public class AssetBundleLoader : SealedDataLoaderInterface
{
    /// <summary>
    /// Single request used by both AttachTo and Load; subclasses read the loaded object from it in
    /// OnLoaded.
    /// </summary>
    protected ResourceRequest<GameObject> _reader = new ResourceRequest<GameObject>();

    #region IDataLoader members

    public void AttachTo(ResourceRequestList loadList)
    {
        // Adds the request to the given list; Load does not do this itself.
        loadList.Attach(_reader);
    }

    public void Load(string file, string section)
    {
        // OnLoaded is passed as the completion callback, so the parsing in subclasses runs only
        // once the asset has arrived.
        _reader.StartEx(file, section, false, OnLoaded, UnityAssisstant.GROUP_VIB);
    }
    #endregion

    /// <summary>
    /// The base version does nothing and does not call AsynEnd; subclasses that parse the data end
    /// the request themselves.
    /// </summary>
    protected virtual void OnLoaded(ResourceRequestInterface loader)
    {
    }
}
public class SealedDataLoader<T> : AssetBundleLoader
                                              where T : ViSealedData, new()
{
    #region IDataLoader members

    protected override void OnLoaded(ResourceRequestInterface loader)
    {
        ViIStream stream = new ViIStream();
        // The loaded GameObject is expected to carry a BlobStream with the raw bytes; the whole
        // array is wrapped from offset 0.
        BlobStream bs = _reader.TObject.GetComponent<BlobStream>();
        stream.Init(bs.GetData(), 0, bs.GetData().Length);
        ViSealedDB<T>.Load(stream, false);
        // The request is ended only after ViSealedDB has read the stream, so it is not closed
        // while its data is still being consumed.
        _reader.AsynEnd();
    }
    #endregion
}
public class XMLDataLoader : AssetBundleLoader
{
    #region IDataLoader members

    protected override void OnLoaded(ResourceRequestInterface loader)
    {
        BlobStream bs = _reader.TObject.GetComponent<BlobStream>();
        MemoryStream stream = new MemoryStream(bs.GetData());
        XmlDocument temp = new XmlDocument();
        // With no resolver, external entities and DTDs referenced by the document are not fetched
        // while parsing.
        temp.XmlResolver = null;
        temp.Load(stream);
        // Only the child element named Root is handed on to the reader.
        ViConstValueReader.Load(temp["Root"]);
        stream.Close();
        // The stream is closed and the DOM emptied once the values have been read.
        temp.RemoveAll();
        _reader.AsynEnd();
    }
    #endregion
}
public class DataScript_HeroBirthPos : MonoBehaviour
{
    private GeographicStruct _logicData;

    public GeographicStruct LogicData
    {
        get
        {
            Vector3 v = transform.position;
            ViVector3 pos = MathConvert.Convert(v);
            // Each axis is multiplied by 1000 and rounded, so a converted x of 2.5 is stored as
            // 2500; the converted z goes to Y and the converted y goes to Z.
            _logicData.X = ViMathDefine.RoundToInt(pos.x * 1000);
            _logicData.Y = ViMathDefine.RoundToInt(pos.z * 1000);
            _logicData.Z = ViMathDefine.RoundToInt(pos.y * 1000);

            // Yaw is stored as radians times 1000: a heading of 90 degrees is about 1.5708 rad,
            // stored as 1571.
            float rad = ViMath2D.Deg2Rad(transform.eulerAngles.y);
            _logicData.Yaw = ViMathDefine.RoundToInt(rad * 1000);

            return _logicData;
        }
        set
        {
            _logicData = value;
            // The setter rebuilds the position from X and Y alone, putting Y back on the z axis to
            // undo the getter's swap.
            ViVector3 pos = new ViVector3(ViInt.Convert(_logicData.X), 0, ViInt.Convert(_logicData.Y));
            transform.position = MathConvert.Convert(pos);
            float deg = ViMath2D.Rad2Deg(ViInt.Convert(_logicData.Yaw));
            transform.rotation = Quaternion.Euler(new Vector3(0, deg, 0));
        }
    }
}
public class DataScript_NPCBirthPos : MonoBehaviour
{
    private bool _autoAssignID = true;
    public static int MaxID = 0;
    private NPCBirthPositionStruct _logicData;
    
    public NPCBirthPositionStruct LogicData
    {
        get
        {
            // The record is created lazily with Normal state, so a fresh marker always returns
            // one; the setter may store null, which the next get replaces.
            if (_logicData == null)
            {
                _logicData = new NPCBirthPositionStruct();
                _logicData.State = new ViEnum32<ViSealDataState>((int)ViSealDataState.Normal);
            }
            Vector3 v = transform.position;
            ViVector3 pos = MathConvert.Convert(v);
            _logicData.Geographic.X = ViMathDefine.RoundToInt(pos.x * 1000);
            _logicData.Geographic.Y = ViMathDefine.RoundToInt(pos.z * 1000);
            _logicData.Geographic.Z = ViMathDefine.RoundToInt(pos.y * 1000);

            float rad = ViMath2D.Deg2Rad(transform.eulerAngles.y);
            _logicData.Geographic.Yaw = ViMathDefine.RoundToInt(rad * 1000);

            return _logicData;
        }
        set
        {
            _logicData = value;
            if (_logicData != null)
            {
                ViVector3 pos = new ViVector3(ViInt.Convert(_logicData.Geographic.X), 0, ViInt.Convert(_logicData.Geographic.Y));
                transform.position = MathConvert.Convert(pos);
                float deg = ViMath2D.Rad2Deg(ViInt.Convert(_logicData.Geographic.Yaw));
                transform.rotation = Quaternion.Euler(new Vector3(0, deg, 0));
            }
            // Any explicit assignment, even null, marks the ID as supplied, so Start will not
            // overwrite it.
            _autoAssignID = false;
        }
    }

    /// <summary>
    /// MaxID is shared by all markers. It is seeded once from the highest key of the loaded DB, and
    /// each auto-assigned marker takes the next value. A loaded DB with no entries seeds 0.
    /// </summary>
    void Start()
    {
        if(MaxID <= 0 && ViSealedDB<NPCBirthPositionStruct>.IsLoaded)
        {
            // DefaultIfEmpty(0) keeps Max from throwing when the key set is empty.
            MaxID = ViSealedDB<NPCBirthPositionStruct>.Datas.Keys.DefaultIfEmpty(0).Max();
        }

        if (_autoAssignID)
        {
            // This goes through the getter, which creates the record if needed. Example: keys 3
            // and 7 seed MaxID to 7, so the first auto-assigned marker gets 8 and the next gets 9.
            LogicData.ID = ++MaxID;
        }
    }
}
public class DataScript_OneRoute : MonoBehaviour
{
    private ViVector3Struct _vectorData;

    public ViVector3Struct VectorData
    {
        get
        {
            // Same 1000-times conversion and y/z swap as the birth markers, without a yaw.
            Vector3 v = transform.position;
            ViVector3 pos = MathConvert.Convert(v);
            _vectorData.X = ViMathDefine.RoundToInt(pos.x * 1000);
            _vectorData.Y = ViMathDefine.RoundToInt(pos.z * 1000);
            _vectorData.Z = ViMathDefine.RoundToInt(pos.y * 1000);
            return _vectorData;
        }
        set
        {
            _vectorData = value;
            // The setter casts the stored struct to ViVector3 and writes it with y and z swapped
            // directly, without going through MathConvert.
            ViVector3 pos = (ViVector3)_vectorData;
            transform.position = new Vector3(pos.x, pos.z, pos.y);
        }
    }
}
