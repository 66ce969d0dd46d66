-- The character show (content of the game that this repository doesn't hold; this one logs what it sees): the
-- hero comes from the "characters" bundle and its attack clip's animation events reach its ActionListener as
-- Unity sends them: the blow shakes the camera, and once the camera is at rest the sound and the spark come; a
-- second, longer shake lets them load, and at its end the log says where they went.
UnityEngine.PlayerPrefs.SetInt("SOUND_OPEN", 1)

GameObjectInstanceLoader.LoadGameObjectInstance("Hero", nil, true, function(hero)
    print("CharacterShow: " .. hero.name .. " loaded")
    hero:SendMessage("Shake", "2")
    local camera = UnityEngine.Camera.main
    local shake = camera:GetComponent(SymeVo.CameraShake.GetClassType())
    print("CharacterShow: shaking " .. tostring(SymeVo.CameraShake.isShaking))
    local blows = 0
    shake.onPostShake = shake.onPostShake + function()
        print("CharacterShow: camera shaken, view " .. tostring(camera.worldToCameraMatrix:GetColumn(3)))
    end
    shake.onEndShaking = shake.onEndShaking + function()
        blows = blows + 1
        print("CharacterShow: camera at rest, view " .. tostring(camera.worldToCameraMatrix:GetColumn(3)))
        if blows == 1 then
            hero:SendMessage("Sound", "snd_hit")
            hero:SendMessage("Effect", "fx_hit,RWeaponPoint,1,false")
            shake.numberOfShakes = 6
            shake.speed = 10
            hero:SendMessage("Shake", "1")
        else
            local played = hero:GetComponent("AudioSource").oneShots
            local point = hero.transform:Find("RWeaponPoint")
            print("CharacterShow: sounds played " .. played.Count .. ", effects on RWeaponPoint " .. point.childCount)
        end
    end
end)
