/*
 * Room roles, voice modes and result codes for the GCloud voice SDK wrapper. Error codes are
 * grouped by their top hex digit: 0x1xxx covers setup and parameter errors, 0x2xxx real-time room
 * flow, 0x3xxx authorization, messages and devices, 0x5xxx internal errors, 0x6xxx the server and
 * 0x7xxx speech-to-text.
 */
using UnityEngine;

namespace gcloud_voice
{
    /// <summary>
    /// Only ANCHOR may open the microphone. An AUDIENCE member who tries gets
    /// GCLOUD_VOICE_OPENMIC_NOTANCHOR_ERR.
    /// </summary>
    public enum GCloudVoiceRole
    {
        ANCHOR = 1,     //主播 可以说话,讲话人固定，噪声较小
        AUDIENCE = 2,   //观众，听主播说话，但不能说话
    };

    /// <summary>
    /// Calls must fit the current mode, for example no message conversion while in RealTime. A
    /// mismatch returns GCLOUD_VOICE_MODE_STATE_ERR.
    /// </summary>
    public enum GCloudVoiceMode
    {
        RealTime = 0,
        Messages = 1,
        Translation = 2,
    };

    public enum GCloudVoiceErr
    {
        /// <summary>
        /// Zero is the only success value, so test for equality with it.
        /// </summary>
        GCLOUD_VOICE_SUCC = 0x0,                          //成功

        GCLOUD_VOICE_PARAM_NULL = 0x1001,                 //接口调用传参为空
        /// <summary>
        /// Together with NEED_INIT, this sets the call order: app info first, then initialization,
        /// then everything else.
        /// </summary>
        GCLOUD_VOICE_NEED_SETAPPINFO = 0x1002,            //需要先关联[appid,appkey]
        GCLOUD_VOICE_INIT_ERR = 0x1003,                   //初始化错误
        GCLOUD_VOICE_RECORDING_ERR = 0x1004,              //录音未开始或太短或raw buffer太小
        GCLOUD_VOICE_POLL_BUFF_ERR = 0x1005,              //用户提供的buf没有用GetRadioDataNocopy取不到数据
        GCLOUD_VOICE_MODE_STATE_ERR = 0x1006,             //模式状态错误，如实时模式还进行变音转文字等操作
        GCLOUD_VOICE_PARAM_INVALID = 0x1007,              //接口调用传参非法，如filepath为空
        GCLOUD_VOICE_OPENFILE_ERR = 0x1008,               //打开文件错误
        GCLOUD_VOICE_NEED_INIT = 0x1009,                  //未初始化，需要先调用初始化
        GCLOUD_VOICE_ENGINE_ERR = 0x100a,                 //sdk引擎内部错误
        GCLOUD_VOICE_POLL_MSG_PARSE_ERR = 0x100b,         //从sdk消息队列里获取的消息解析包错误
        /// <summary>
        /// This means only that the queue was empty when polled, so polling can simply go on.
        /// </summary>
        GCLOUD_VOICE_POLL_MSG_NO = 0x100c,                //消息队列里没有任何消息
 
        GCLOUD_VOICE_REALTIME_STATE_ERR = 0x2001,         //实时语音当前状态调用流程错误，如未进入就退出等
        GCLOUD_VOICE_JOIN_ERR = 0x2002,                   //实时语音进入失败
        GCLOUD_VOICE_QUIT_ROOMNAME_ERR = 0x2003,          //实时语音退出房间名称错误-如退出的房间名错误
        GCLOUD_VOICE_OPENMIC_NOTANCHOR_ERR = 0x2004,      //实时语音开启麦克风时角色错误-说话人角色不是主播


        GCLOUD_VOICE_AUTHKEY_ERR = 0x3001,                //获取语音授权密钥错误-appid,userid 等不合法
        GCLOUD_VOICE_PATH_ACCESS_ERR = 0x3002,            //mp3文件路径不合法，如路径不存在
        GCLOUD_VOICE_PERMISSION_MIC_ERR = 0x3003,         //麦克风无权限
        GCLOUD_VOICE_NEED_AUTHKEY = 0x3004,               //需要先调用接口获取语音授权密钥
        GCLOUD_VOICE_UPLOAD_ERR = 0x3005,                 //上传语音出错
        GCLOUD_VOICE_HTTP_BUSY = 0x3006,                  //当前http业务忙，指定接口不支持同时处理多个请求，如上传，下载
        GCLOUD_VOICE_DOWNLOAD_ERR = 0x3007,               //下载语音出错
        GCLOUD_VOICE_SPEAKER_ERR = 0x3008,                //开关扬声器失败
        GCLOUD_VOICE_TVE_PLAYSOUND_ERR = 0x3009,		  //播放mp3文件出错：1.tve引擎初始化失败 2.找不到需要播放的文件，失败状态可通过event=TVE_APOLLO_EVENT_PLAYFILEFINISH并且code!=0返回
        /// <summary>
        /// A wait state, not a failure: the key request is still pending and can be retried later.
        /// </summary>
        GCLOUD_VOICE_AUTHING = 0x300a,                    //获取语音授权密钥中，请耐心等待

        GCLOUD_VOICE_INTERNAL_TVE_ERR = 0x5001,           //内部Tencent Voice错误
        GCLOUD_VOICE_INTERNAL_VISIT_ERR = 0x5002,         //内部访问错误，如语音消息的长度非法-0
        GCLOUD_VOICE_INTERNAL_USED = 0x5003,              //内部使用，不会给接口返回

        GCLOUD_VOICE_BADSERVER = 0x6001,        //访问语音服务器出错
        /// <summary>
        /// Like AUTHING, this reports work still under way.
        /// </summary>
        GCLOUD_VOICE_STTING = 0x7001,		    //当前语言还在转文字中间状态，当前返回错误
    };
}
