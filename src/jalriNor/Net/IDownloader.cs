using UnityEngine;
using jalriNor.Net;

namespace jalriNor.Net
{
    public interface IDownloader
    {
        string Id { get; }
        State CurrentState { get; }
        long TotalSize { get; }
        long CurrentSize { get; }
    }
}
