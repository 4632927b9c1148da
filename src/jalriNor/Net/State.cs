using UnityEngine;
using jalriNor.Net;

namespace jalriNor.Net
{
    public enum State
    {
        Downloading, Completed
    }
}
