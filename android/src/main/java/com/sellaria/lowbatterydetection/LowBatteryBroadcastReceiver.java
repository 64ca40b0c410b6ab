package com.sellaria.lowbatterydetection;

import android.app.Activity;
import android.content.BroadcastReceiver;
import android.content.Context;
import android.content.Intent;
import android.content.IntentFilter;
import com.unity3d.player.UnityPlayer;

public class LowBatteryBroadcastReceiver extends BroadcastReceiver {
    private String mGameObjectName, mMethod;

    public void RegisterReceiver(Activity activity, String gameObjectName, String method) {
        mGameObjectName = gameObjectName;
        mMethod = method;
        activity.registerReceiver(this, new IntentFilter(Intent.ACTION_BATTERY_LOW));
    }

    public void UnregisterReceiver(Activity activity) {
        activity.unregisterReceiver(this);
    }

    @Override
    public void onReceive(Context context, Intent intent) {
        UnityPlayer.UnitySendMessage(mGameObjectName, mMethod, "");
    }
}
