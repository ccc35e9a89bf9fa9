/// <summary>
/// 激励视频回调：the game script that asks ADManager.showVideo for a rewarded video hands this in,
/// and ADManager passes it the index it was asked with.
/// </summary>
public interface ADCallback
{
    void onVideoComplete(int index);

    void onVideoFailed(int index);

    void onVideoClose(int index);

    void onVideoShow(int index);
}
