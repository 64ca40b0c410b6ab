package com.sellaria.headphonedetection;

import android.app.Activity;
import android.content.BroadcastReceiver;
import android.content.Context;
import android.content.Intent;
import android.content.IntentFilter;
import com.unity3d.player.UnityPlayer;

public class HeadphoneBroadcastReceiver extends BroadcastReceiver {
    private String mGameObjectName, mPluggedInMethod, mUnpluggedMethod;

    public void RegisterReceiver(Activity activity, String gameObjectName, String pluggedInMethod, String unpluggedMethod) {
        mGameObjectName = gameObjectName;
        mPluggedInMethod = pluggedInMethod;
        mUnpluggedMethod = unpluggedMethod;
        activity.registerReceiver(this, new IntentFilter(Intent.ACTION_HEADSET_PLUG));
    }

    public void UnregisterReceiver(Activity activity) {
        activity.unregisterReceiver(this);
    }

    @Override
    public void onReceive(Context context, Intent intent) {
        int state = intent.getIntExtra("state", -1);
        if (state == 1) {
            UnityPlayer.UnitySendMessage(mGameObjectName, mPluggedInMethod, "");
        } else if (state == 0) {
            UnityPlayer.UnitySendMessage(mGameObjectName, mUnpluggedMethod, "");
        }
    }
}
