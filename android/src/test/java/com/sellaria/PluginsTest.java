package com.sellaria;

import static org.junit.Assert.assertEquals;
import static org.robolectric.Shadows.shadowOf;

import android.app.Activity;
import android.content.Intent;
import android.os.Looper;
import com.sellaria.PluginTest.PluginTestOutputer;
import com.sellaria.headphonedetection.HeadphoneBroadcastReceiver;
import com.sellaria.lowbatterydetection.LowBatteryBroadcastReceiver;
import com.unity3d.player.UnityPlayer;
import java.util.List;
import org.junit.Test;
import org.junit.runner.RunWith;
import org.robolectric.Robolectric;
import org.robolectric.RobolectricTestRunner;

@RunWith(RobolectricTestRunner.class)
public class PluginsTest {
    private final Activity activity = Robolectric.buildActivity(Activity.class).setup().get();

    {
        UnityPlayer.messages.clear();
    }

    private void broadcast(Intent intent) {
        activity.sendBroadcast(intent);
        shadowOf(Looper.getMainLooper()).idle();
    }

    @Test
    public void headphonePlugEventsReachTheirHandlersUntilUnregistered() {
        HeadphoneBroadcastReceiver receiver = new HeadphoneBroadcastReceiver();
        receiver.RegisterReceiver(activity, "Headphones", "In", "Out");
        broadcast(new Intent(Intent.ACTION_HEADSET_PLUG).putExtra("state", 1));
        broadcast(new Intent(Intent.ACTION_HEADSET_PLUG).putExtra("state", 0));
        receiver.UnregisterReceiver(activity);
        broadcast(new Intent(Intent.ACTION_HEADSET_PLUG).putExtra("state", 1));
        assertEquals(List.of("Headphones.In()", "Headphones.Out()"), UnityPlayer.messages);
    }

    @Test
    public void batteryLowReachesItsHandler() {
        new LowBatteryBroadcastReceiver().RegisterReceiver(activity, "Battery", "Low");
        broadcast(new Intent(Intent.ACTION_BATTERY_LOW));
        assertEquals(List.of("Battery.Low()"), UnityPlayer.messages);
    }

    @Test
    public void outputNamesThePlugin() {
        assertEquals("PluginTestOutputer - Output()", new PluginTestOutputer().Output());
    }
}
