# Builds Game/Data/StreamingAssets/Assets.zip and Game/Data/Resources/files.json from the asset tree beside it (python3 build_data.py).
import base64, hashlib, json, os, zipfile, io
HERE = os.path.dirname(os.path.abspath(__file__))
ROOT = os.path.join(HERE, '..', 'Data')
TABLES = "ServerConfigViewStruct SpaceConfigStruct SpaceStruct AvatarStruct NPCRouteStruct NPCBirthPositionStruct NPCBirthControllorStruct EntityStruct HeroStruct FreeHeroStruct EntitySkinStruct EntityInfoStruct GrowthStruct SpellStruct AttackStruct HitEffectStruct AuraStruct AuraTypeStruct AuraChannelStruct StateConditionStruct ViSealedDataTypeStruct VisualHitEffectStruct VisualSpellStruct VisualSkillStruct VisualAuraStruct SpaceItemStruct SpaceItemCompositionStruct HeroEquipStruct SpellUpgradeStruct SpaceRewardStruct AtlasStruct GameMessageStruct ColorStruct SkillDmgDesStruct SkillAdditionDesStruct NormalPreLoadingStruct HerolPreLoadingStruct VisualProgressStruct AvatarDurationVisualStruct AnimCrossFadeStruct ForbidedStringStruct GoalStruct GoalUpgradeStruct GoalRewardStruct SpaceLootStruct CameraShakeStruct AmateurScriptConf AmateurMainLineConf AmateurSpecialTipConf AIStruct AIRouteStruct ItemStruct ItemMarketStruct HeroExchangeStruct SkinExchangeStruct EntityMessageStruct AccumulativeLoginActivityStruct".split()
SRC = os.path.join(HERE, 'assets')   # <group>/<bundle path>/<asset files>: a folder holding files is a bundle

def j(o): return json.dumps(o, ensure_ascii=False, separators=(',', ':'))

# group -> bundle -> {file in bundle: bytes}
groups = {'vib': {}, 'pro': {}, 'res': {}}
tables = {}
def i32(v): return v.to_bytes(4, 'little', signed=True)
def string(v): b = v.encode(); assert len(b) < 128; return bytes([len(b)]) + b
ROWS = {  # table -> rows as bytes (ViSealedData.cs's header: the public fields in order, base class first)
    # ID, Name, State, BaseIP, BasePort, Merge: the login window's one server, this machine (no base server ships)
    'ServerConfigViewStruct': [i32(10) + string('local') + i32(0) + string('127.0.0.1') + i32(8371) + i32(0)],
}
for t in TABLES:
    rows = ROWS.get(t, [])
    blob = i32(len(rows)) + b''.join(rows)   # [i32 row count] + rows
    tables['assets/vibprefab/%s.prefab' % t] = (j({"name": t, "components": [{"type": "BlobStream", "fields": {"_data": base64.b64encode(blob).decode()}}]}) + '\n').encode()
groups['vib']['vibstream'] = tables
for g in os.listdir(SRC):
    for d, _, fs in os.walk(os.path.join(SRC, g)):
        if fs:
            groups[g][os.path.relpath(d, os.path.join(SRC, g))] = {f: open(os.path.join(d, f), 'rb').read() for f in fs}

files = {}
for g, bundles in groups.items():
    lines = []
    for b in sorted(bundles):
        h = hashlib.md5()
        for name in sorted(bundles[b]):
            h.update(name.encode()); h.update(bundles[b][name])
            files['/%s/%s/%s' % (g, b, name)] = bundles[b][name]
        lines.append('%s %s' % (b, h.hexdigest()))
    files['/%s/%s/AssetBundleManifest' % (g, g)] = ('\n'.join(lines) + '\n').encode() if lines else b''

buf = io.BytesIO()
with zipfile.ZipFile(buf, 'w', zipfile.ZIP_DEFLATED) as z:
    for name in sorted(files):
        zi = zipfile.ZipInfo(name[1:], date_time=(2020, 1, 1, 0, 0, 0)); zi.compress_type = zipfile.ZIP_DEFLATED
        z.writestr(zi, files[name])
os.makedirs(ROOT + '/StreamingAssets', exist_ok=True)
open(ROOT + '/StreamingAssets/Assets.zip', 'wb').write(buf.getvalue())
listing = {"resVersion": "1.0.0", "fileList": sorted(files)}   # ReleaseLocalFiles reads only the count
open(ROOT + '/Resources/files.json', 'w').write(json.dumps(listing, indent=1) + '\n')
print(len(files), 'files,', len(buf.getvalue()), 'bytes zip')
